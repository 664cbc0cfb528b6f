/*
 * Save-as dialog contract matching the open-file one but adding AddExtension and DefaultExtension;
 * the caller injects a write-only OkAction callback.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface ISaveFileViewModel
    {
        string FilesFilter { get; set; }

        int FilterIndex { get; set; }

        string FileName { get; set; }

        bool AddExtension { get; set; }

        string DefaultExtension { get; set; }

        string InitialDirectory { get; set; }

        Action OkAction { set; }

        ICommand OkCommand { get; }
    }
}
