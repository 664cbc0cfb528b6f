/*
 * Hands out the Help menu's actions and builds a new action object on every call. The Factory
 * attribute names the interface this class is declared under.
 */
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.Help;
using SellaVan.Common.Factories;

namespace SellaVan.UserActions.Actions.Menu.Help
{
	[Factory(typeof(IHelpMenuActionFactory))]
    internal class HelpMenuActionFactory : IHelpMenuActionFactory
    {
        public IShowHelpAction ShowHelp()
        {
            return new ShowHelpAction();
        }

        public IShowAboutAction ShowAbout()
        {
            return new ShowAboutAction();
        }
    }
}
