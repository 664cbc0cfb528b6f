/*
 * Wraps an inner document-standard view model, get-only here, in a dialog that adds one OK command
 * and its event.
 */
using System;
using System.Windows.Input;

namespace SellaVan.Common.ViewModel
{
    public interface IDefaultDocumentStandardViewModel
    {
        IDocumentStandardViewModel DocumentStandardViewModel { get; }

        ICommand OkCommand { get; }

        event EventHandler OkCommandExecuted;
    }
}
