using SellaVan.Common.Actions;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.DocumentStandard
{
    /// <summary>
    /// Shows set default document standard dialog.
    /// </summary>
    public class ShowDefaultDocumentStandardDialogAction : IAction
    {
        /// <summary>
        /// Gets the document.
        /// </summary>
        private readonly IDocumentEntity document;

        /// <summary>
        /// Initializes a new instance of the <see cref="ShowDefaultDocumentStandardDialogAction"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public ShowDefaultDocumentStandardDialogAction(IDocumentEntity document)
        {
            this.document = document;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            IDefaultDocumentStandardViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetDefaultDocumentStandard(document);
            Program.Instance.UI.Dialogs.ShowDefaultDocumentStandardDialog(viewModel);
        }
    }
}
