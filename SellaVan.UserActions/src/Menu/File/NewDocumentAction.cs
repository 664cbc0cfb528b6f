/*
 * Creates a document through the program-wide document collection when Do runs, using the file
 * name given at construction, and exposes the resulting document afterward.
 */
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.Menu.File
{
    internal class NewDocumentAction : INewDocumentAction
    {
        private readonly string fileName;

        private IDocumentEntity document;

        public NewDocumentAction(string fileName)
        {
            this.fileName = fileName;
        }

        public void Do()
        {
            this.document = Program.Instance.Documents.New(this.fileName);
        }

        /// <summary>
        /// Null until Do is called; each Do call replaces it with whatever Documents.New returns.
        /// </summary>
        public IDocumentEntity Document => this.document;
    }
}
