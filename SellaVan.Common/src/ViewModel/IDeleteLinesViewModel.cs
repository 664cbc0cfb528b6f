/*
 * Contract for choosing how many lines to delete; the maximum is get-only while the chosen count
 * is settable.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IDeleteLinesViewModel
    {
        int MaxDeleteLinesCount { get; }

        int DeleteLinesCount { get; set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
