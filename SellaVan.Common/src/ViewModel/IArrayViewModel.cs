/*
 * Contract for a rows-by-columns dialog: callers set the two counts and a write-only target
 * region, and each of its three commands has a same-named event declared beside it.
 */
using System;
using System.Windows.Input;

using SellaVan.Common.Regions;

namespace SellaVan.Common.ViewModel
{
    public interface IArrayViewModel
    {
        int RowsCount { get; set; }

        int ColumnsCount { get; set; }

        IRegion ActiveRegion { set; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;

        ICommand InsertCommand { get; }

        event EventHandler InsertCommandExecuted;

        ICommand DeleteCommand { get; }

        event EventHandler DeleteCommandExecuted;
    }
}
