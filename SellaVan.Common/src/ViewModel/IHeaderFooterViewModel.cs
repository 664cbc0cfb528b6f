/*
 * Contract for editing page header and footer content held in a get-only IPageHeaderFooter. An
 * observable ItemsToInsert list with a selected index sits beside InsertItemCommand and two typed
 * events for inserting text and images into RTF. OK has separate before and after events, and
 * DifferrentFirstPageChanged is declared as well.
 */
using System;
using System.Windows.Input;
using System.Collections.ObjectModel;

using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Surface;

namespace SellaVan.Common.ViewModel
{
    public interface IHeaderFooterViewModel
    {
        IPageHeaderFooter PageHeaderFooter { get; }

        ObservableCollection<string> ItemsToInsert { get; }

        int ItemToInsertSelectedIndex { get; set; }

        ICommand InsertItemCommand { get; }

        event EventHandler<InsertTextToRtfEventArgs> InsertTextProcessed;

        event EventHandler<InsertImageToRtfEventArgs> InsertImageProcessed;

        ICommand OkCommand { get; }

        event EventHandler OkCommandBeforeExecuted;

        event EventHandler OkCommandAfterExecuted;

        event EventHandler DifferrentFirstPageChanged;
    }
}
