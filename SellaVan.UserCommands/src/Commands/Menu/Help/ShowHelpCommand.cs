/*
 * Opens the application help by requesting a ShowHelp action from the help-menu action factory and
 * running it.
 */
using SellaVan.Common.Application;
using SellaVan.Common.Commands.Interfaces.Menu.Help;
using SellaVan.Common.Menu;
using SellaVan.Common.Utils;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.Help
{
    class ShowHelpCommand : Command, IShowHelpCommand
    {
        #region IShowHelpCommand Members
        /// <summary>
        /// Executes the command
        /// </summary>
        public void Execute()
        {
            var showHelp = FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IHelpMenuActionFactory>().ShowHelp();
            showHelp.Do();
        }
        #endregion

        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            // The parameter is unused; every invocation follows the parameterless path.
            Execute();
        }
        #endregion
    }
}
