/*
 * Factory contract for the Help menu; each of its three methods returns a stateful command that
 * executes without arguments.
 */
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Commands.Interfaces.Menu.Help;
using SellaVan.Common.Factories;

namespace SellaVan.Common.Commands.Factories.Menu
{
    public interface IHelpMenuCommandFactory : ICommandFactory, IFactory
    {
        IShowHelpCommand ShowHelp();
        IShowAboutCommand ShowAbout();
        IShowCodeProofIndexCommand ShowCodeProofIndex();
    }
}
