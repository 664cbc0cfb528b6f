/*
 * Folder picker contract; OkAction is write-only, so the caller hands in a callback rather than
 * subscribing to an event.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IFolderBrowserViewModel
    {
        bool ShowNewFolderButton { get; set; }

        string SelectedPath { get; set; }

        Action OkAction { set; }

        ICommand OkCommand { get; }
    }
}
