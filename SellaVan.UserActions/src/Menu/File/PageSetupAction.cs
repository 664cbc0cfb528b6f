/*
 * Shows the page setup dialog for a document and applies the result when it is confirmed. The view
 * model starts from the document's current paper model. The OK callback builds a new paper model
 * from the dialog's size, margins, paper code and orientation, and passes it with the document to
 * the page-settings update command.
 */
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Document;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.File
{
    internal class PageSetupAction : IPageSetupAction
    {
        #region IPageSetupAction Members
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PageSetupAction"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public PageSetupAction(IDocumentEntity document)
        {
            Document = document;
        }

        private IDocumentEntity Document { get; set; }

        /// <summary>
        /// Perform action.
        /// </summary>
        public void Do()
        {
            IPageSetupViewModel pageSetupViewModel =
                FactoryLibrary.Factory<IViewModelFactory>().GetPageSetup(Document.Page.PaperModel);

            // Values are read when OK runs, so the settings in the dialog at that moment are the
            // ones applied.
            pageSetupViewModel.OkAction = () =>
                                              {
                                                  IPaperModel model = FactoryLibrary.Factory<IPrintingFactory>()
                                                      .PaperModel
                                                      (
                                                      pageSetupViewModel.PaperSize, pageSetupViewModel.Margins,
                                                      pageSetupViewModel.PaperCode, pageSetupViewModel.Landscape);

                                                  FactoryLibrary.Factory<IPrintingCommandFactory>().UpdatePageSettings.Execute(
                                                                   Document, model);
                                              };

            Program.Instance.UI.Dialogs.ShowPageSetupDialog(pageSetupViewModel);

        }

        #endregion
    }
}
