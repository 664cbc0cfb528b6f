/*
 * Mirrors the list box contract for a radio button group region: NameValue rows, a focused row
 * handle, OK, add and remove commands, and events for OK and add, but no display height.
 */
using System;
using System.Windows.Input;
using System.Collections.ObjectModel;

using SellaVan.Common.Regions.MathControl;

namespace SellaVan.Common.ViewModel
{
    public interface IRadioButtonGroupViewModel
    {
        IRadioButtonGroupRegion Region { get; }

        ObservableCollection<NameValue> ListData { get; }

        int FocusedRowHandle { get; set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;

        ICommand AddCommand { get; }

        event EventHandler AddCommandExecuted;

        ICommand RemoveCommand { get; }
    }
}
