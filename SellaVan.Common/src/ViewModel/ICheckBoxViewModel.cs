/*
 * Contract binding a get-only check-box region to an editable label, with one OK command and a
 * matching event.
 */
using System;
using System.Windows.Input;
using SellaVan.Common.Regions.MathControl;

namespace SellaVan.Common.ViewModel
{
    public interface ICheckBoxViewModel
    {
        ICheckBoxRegion Region { get; }

        string Label { get; set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
