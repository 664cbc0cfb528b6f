/*
 * Contract for choosing how many lines to insert, with one OK command and its event.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IInsertLinesViewModel
    {
        int InsertLinesCount { get; set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
