/*
 * Shows the open-file dialog, and when it is confirmed, runs the file menu factory's load action
 * for the chosen file.
 */
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.File
{
    internal class OpenDocumentAction : IOpenDocumentAction
    {
        #region IOpenDocumentAction Members

        /// <summary>
        /// Opens the document.
        /// Actually displays the open dialog which decides which documents to open.
        /// </summary>
        public void Do()
        {
            IOpenFileViewModel openFileViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetOpenFile();
            // FileName is read inside the lambda, so the name selected at the moment OK runs is
            // used, not the value present now.
            openFileViewModel.OkAction = () => FactoryLibrary.Factory<IFileMenuActionFactory>().Load(openFileViewModel.FileName).Do();
            
            Program.Instance.UI.Dialogs.ShowOpenFileDialog(openFileViewModel);


        }

        #endregion
    }
}
