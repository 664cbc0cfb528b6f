/*
 * Zoom dialog contract offering both a raw zoom value and an index into an observable list of
 * ZoomItem presets, with one OK command and its event.
 */
using System;
using System.Windows.Input;
using System.Collections.ObjectModel;

using SellaVan.Common.Zoom;

namespace SellaVan.Common.ViewModel
{
    public interface IZoomViewModel
    {
        int Zoom { get; set; }

        ObservableCollection<ZoomItem> ZoomItems { get; }

        int ZoomIndex { get; set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
