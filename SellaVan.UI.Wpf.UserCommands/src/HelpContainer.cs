/*
 * Help menu commands are supplied as static ICommand fields; each calls a help-menu factory method
 * during type initialization and wraps the returned object in a WpfCommand.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class HelpContainer
    {
        public static ICommand ShowAbout = new WpfCommand(FactoryLibrary.Factory<IHelpMenuCommandFactory>().ShowAbout());
        public static ICommand ShowHelp = new WpfCommand(FactoryLibrary.Factory<IHelpMenuCommandFactory>().ShowHelp());
        public static ICommand ShowCodeProofIndex = new WpfCommand(FactoryLibrary.Factory<IHelpMenuCommandFactory>().ShowCodeProofIndex());
    }
}
