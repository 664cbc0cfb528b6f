/*
 * Closes the application by fetching a CloseApplication action from the file-menu action factory
 * and running it. The parameter is ignored, and this command derives from Command rather than
 * ActiveDocumentCommand.
 */
namespace SellaVan.UserCommands.Commands.Menu.File
{
    using SellaVan.Common.Application;
    using SellaVan.Common.Commands.Interfaces.Menu.File;
    using SellaVan.Common.Menu;
    using SellaVan.Common.Utils;
    using SellaVan.UserCommands.Infrastructure;

    class CloseApplicationCommand : Command, ICloseApplicationCommand
    {
        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IFileMenuActionFactory>().CloseApplication().Do();
        }
        #endregion
    }
}
