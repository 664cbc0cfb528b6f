/*
 * Preferences tab reusing the shared document-standard view model, get-only here, with its own OK
 * command.
 */
using System.Windows.Input;

namespace SellaVan.Common.ViewModel.Preferences
{
    public interface IPreferencesDocumentStandardViewModel
    {
        IDocumentStandardViewModel DocumentStandardViewModel { get; }

        #region Commands

        ICommand OkCommand { get; }

        #endregion
    }
}
