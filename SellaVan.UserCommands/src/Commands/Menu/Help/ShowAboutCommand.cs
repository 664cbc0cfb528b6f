/*
 * Shows the about box by requesting a ShowAbout action from the help-menu action factory and
 * running it.
 */
using SellaVan.Common.Application;
using SellaVan.Common.Commands.Interfaces.Menu.Help;
using SellaVan.Common.Menu;
using SellaVan.Common.Utils;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.Help
{
    class ShowAboutCommand : Command, IShowAboutCommand
    {
        #region IShowAboutCommand Members
        /// <summary>
        /// Show the about box
        /// </summary>
        public void Execute()
        {
            var showAbout = FactoryLibrary.Factory<SellaVan.Common.Actions.Factories.Menu.IHelpMenuActionFactory>().ShowAbout();
            showAbout.Do();
        }
        #endregion


        #region AbstractClass implementation
        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Not used</param>
        protected override void Execute(object parameter)
        {
            // The parameter is unused, so menu and direct calls behave identically.
            Execute();
        }
        #endregion
    }
}
