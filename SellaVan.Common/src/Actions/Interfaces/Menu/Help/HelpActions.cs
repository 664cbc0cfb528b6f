/*
 * Declares two empty IAction interfaces, for showing help and about.
 */
using SellaVan.Common.Actions;

namespace SellaVan.Common.Actions.Interfaces.Menu.Help
{
    public interface IShowHelpAction : IAction
    {
    }

    public interface IShowAboutAction : IAction
    {
    }
}
