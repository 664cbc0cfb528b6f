/*
 * Saves documents by passing them as a sequence to the file-menu factory's Save action and running
 * that action at once.
 */
namespace SellaVan.UserCommands.Commands.Menu.File
{
    using System.Collections.Generic;
    using SellaVan.Common.Application;
    using SellaVan.Common.Commands.Interfaces.Menu.File;
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Utils;
    using SellaVan.UserCommands.Infrastructure;

    class SaveDocumentCommand : ActiveDocumentCommand, ISaveDocumentCommand
    {
        #region ISaveDocumentCommand implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="documents">The documents that must be saved</param>
        public void Execute(IEnumerable<IDocumentEntity> documents)
        {
            // The factory call and Do are chained, so nothing here inspects the result; any
            // failure surfaces from Do to the caller.
            FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IFileMenuActionFactory>().Save(documents).Do();
        }
        #endregion

        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            // The menu path saves only the active document, wrapped in a single-element array; to
            // save several documents, call the enumerable overload directly.
            Execute(new IDocumentEntity[] { Common.Utils.Program.Instance.Documents.ActiveDocument });
        }
        #endregion
    }
}
