/*
 * Registered under IHelpMenuCommandFactory. Each method returns a new help, about or index command
 * on every call, so no command instance is shared between callers.
 */
namespace SellaVan.UserCommands.Commands.Menu.Help
{
    using SellaVan.Common.Commands.Factories.Menu;
    using SellaVan.Common.Commands.Interfaces.Menu.Help;
    using SellaVan.Common.Factories;

    [FactoryAttribute(typeof(IHelpMenuCommandFactory))]
    class HelpMenuCommandFactory : IHelpMenuCommandFactory
    {
        public IShowHelpCommand ShowHelp() { return new ShowHelpCommand(); }
        public IShowAboutCommand ShowAbout() { return new ShowAboutCommand(); }
        public IShowCodeProofIndexCommand ShowCodeProofIndex() { return new ShowCodeProofIndexCommand(); }
    }
}
