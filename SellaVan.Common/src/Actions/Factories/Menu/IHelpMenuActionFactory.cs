/*
 * Declares the factory for the Help menu's help and about actions.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Help;

namespace SellaVan.Common.Actions.Factories.Menu
{
    public interface IHelpMenuActionFactory : IActionFactory
    {
        IShowHelpAction ShowHelp();

        IShowAboutAction ShowAbout();
    }
}
