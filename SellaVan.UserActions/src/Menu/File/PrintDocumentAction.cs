using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.Menu.File
{
    internal class PrintDocumentAction : IPrintDocumentAction
    {
        #region IPrintDocumentAction Members

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintDocumentAction"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public PrintDocumentAction(IDocumentEntity document)
        {
            Document = document;
        }

        private IDocumentEntity Document { get; set; }

        /// <summary>
        /// Print document.
        /// </summary>
        public void Do()
        {
            Program.Instance.Print.Print(Document);
        }

        #endregion
    }
}
