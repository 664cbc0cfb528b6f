using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.File
{
    /// <summary>
    /// Creates new document using base document as template.
    /// </summary>
    class NewFromTemplateAction : INewDocumentAction
    {
        /// <summary>
        /// Document to be newly created.
        /// </summary>
        private IDocumentEntity document;

        /// <summary>
        /// Creates new document using base document as template.
        /// </summary>
        public void Do()
        {
            IOpenFileViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetOpenFile();
            viewModel.FilesFilter = Program.Instance.FileManager.OpenTemplatesFilter;
            viewModel.OkAction = () =>
            {
                document = Program.Instance.Documents.NewFromTemplate(viewModel.FileName);
            };

            Program.Instance.UI.Dialogs.ShowOpenFileDialog(viewModel);
        }

        /// <summary>
        /// Gets newly created document.
        /// </summary>
        /// <returns>Document.</returns>
        public IDocumentEntity Document
        {
            get
            {
                return this.document;
            }
        }
    }
}
