/*
 * Creates a new blank document by requesting a New action from the file-menu action factory and
 * running it immediately.
 */
using SellaVan.Common.Application;
using SellaVan.Common.Commands.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Menu;
using SellaVan.Common.Utils;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.File
{
    class NewDocumentCommand : Command, INewDocumentCommand
    {
        #region INewDocumentCommand Members
        /// <summary>
        /// Executes the command
        /// </summary>
        public void Execute()
        {
            var newDocument = FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IFileMenuActionFactory>().New(string.Empty);
            newDocument.Do();
        }
        #endregion

        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            // The command parameter is dropped, so a menu invocation behaves exactly like calling
            // the parameterless Execute directly, with no document or file chosen by the caller.
            Execute();
        }
        #endregion
    }
}
