using SellaVan.Common.Actions;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.DocumentStandard
{
    /// <summary>
    /// Shows edit translation group dialog.
    /// </summary>
    public class EditTranslationGroupDialogAction : IAction
    {
        /// <summary>
        /// Gets the document.
        /// </summary>
        private readonly IDocumentEntity document;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditTranslationGroupDialogAction"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public EditTranslationGroupDialogAction(IDocumentEntity document)
        {
            this.document = document;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            IEditTranslationGroupViewModel editTranslationGroupViewModel = FactoryLibrary.Factory<IViewModelFactory>().GetEditTranslationGroup(document);
            Program.Instance.UI.Dialogs.ShowEditTranslationGroupDialog(editTranslationGroupViewModel);
        }
    }
}
