namespace SellaVan.UserCommands.Commands.Menu.File
{
    using System.Collections.Generic;
    using SellaVan.Common.Application;
    using SellaVan.Common.Commands.Interfaces.Menu.File;
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Utils;
    using SellaVan.UserCommands.Infrastructure;

    class CloseDocumentCommand : ActiveDocumentCommand, ICloseDocumentCommand
    {
        #region IClosingCommand implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="documents">The documents that must be closed</param>
        public void Execute(IEnumerable<IDocumentEntity> documents)
        {
            var closeDocumentAction = FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IFileMenuActionFactory>().Close(documents);
            closeDocumentAction.Do();
            Cancelled = closeDocumentAction.Cancelled;
        }

        /// <summary>
        /// Gets a value indicating whether closing the documents was cancelled.
        /// </summary>
        public bool Cancelled
        { get; private set; }
        #endregion

        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">The document to close; when it is not a document, the active document is closed</param>
        protected override void Execute(object parameter)
        {
            Execute(new IDocumentEntity[] { parameter is IDocumentEntity ? parameter as IDocumentEntity : Common.Utils.Program.Instance.Documents.ActiveDocument });
        }
        #endregion
    }
}
