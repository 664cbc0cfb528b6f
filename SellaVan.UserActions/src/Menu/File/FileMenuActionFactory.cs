using System.Collections.Generic;
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Factories;

namespace SellaVan.UserActions.Actions.Menu.File
{
    /// <summary>
    /// Creates file menu actions.
    /// </summary>
    [Factory(typeof(IFileMenuActionFactory))]
    class FileMenuActionFactory : IFileMenuActionFactory
    {
        /// <summary>
        /// Creates new document with specified file content.
        /// </summary>
        /// <param name="fileName">Name of file.</param>
        /// <returns>Command.</returns>
        public INewDocumentAction New(string fileName)
        {
            return new NewDocumentAction(fileName);
        }

        /// <summary>
        /// Creates command to open a file.
        /// </summary>
        /// <returns>Command.</returns>
        public IOpenDocumentAction Open()
        {
            return new OpenDocumentAction();
        }

        /// <summary>
        /// Opens file as template to create new document.
        /// </summary>
        /// <returns>Command.</returns>
        public INewDocumentAction NewFromTemplate()
        {
            return new NewFromTemplateAction();
        }

        /// <summary>
        /// Performs opening the document from file.
        /// </summary>
        /// <param name="fileName">Name of file.</param>
        /// <returns>Command.</returns>
        public IAction Load(string fileName)
        {
            return new LoadDocumentAction(fileName);
        }

        /// <summary>
        /// Saves documents.
        /// </summary>
        /// <param name="documents">Documents.</param>
        /// <returns>Command.</returns>
        public ISaveDocumentsAction Save(IEnumerable<IDocumentEntity> documents)
        {
            return new SaveDocumentsAction(documents);
        }

        /// <summary>
        /// Saves documents under new names.
        /// </summary>
        /// <param name="documents">Documents.</param>
        /// <returns>Command.</returns>
        public ISaveAsDocumentsAction SaveAs(IEnumerable<IDocumentEntity> documents)
        {
            return new SaveAsDocumentsAction(documents);
        }

        /// <summary>
        /// Closes documents.
        /// </summary>
        /// <param name="documents">Document.</param>
        /// <returns>Command.</returns>
        public ICloseDocumentsAction Close(IEnumerable<IDocumentEntity> documents)
        {
            return new CloseDocumentsAction(documents);
        }

        /// <summary>
        /// Shows page setup dialog.
        /// </summary>
        /// <param name="document">Document entity.</param>
        /// <returns>Command.</returns>
        public IPageSetupAction PageSetup(IDocumentEntity document)
        {
            return new PageSetupAction(document);
        }

        /// <summary>
        /// Shows print dialog.
        /// </summary>
        /// <param name="document">Document entity.</param>
        /// <returns>Command.</returns>
        public IPrintDocumentAction Print(IDocumentEntity document)
        {
            return new PrintDocumentAction(document);
        }

        /// <summary>
        /// Shows print preview dialog.
        /// </summary>
        /// <param name="document">Document entity.</param>
        /// <returns>Command.</returns>
        public IPrintPreviewDocumentAction PrintPreview(IDocumentEntity document)
        {
            return new PrintPreviewDocumentAction(document);
        }

        /// <summary>
        /// Closes application.
        /// </summary>
        /// <returns>Command.</returns>
        public ICloseApplicationAction CloseApplication()
        {
            return new CloseApplicationAction();
        }
    }
}
