using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.Menu.File
{
    internal class PrintPreviewDocumentAction : IPrintPreviewDocumentAction
    {
        #region IPrintPreviewDocumentAction Members

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintPreviewDocumentAction"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public PrintPreviewDocumentAction(IDocumentEntity document)
        {
            Document = document;
        }

        private IDocumentEntity Document { get; set; }

        /// <summary>
        /// Show print preview of document.
        /// </summary>
        public void Do()
        {
            Program.Instance.Print.ShowPrintPreview(Document);
        }

        #endregion
    }
}
