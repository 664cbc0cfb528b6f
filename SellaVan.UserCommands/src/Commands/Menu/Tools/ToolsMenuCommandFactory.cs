/*
 * Registered under IToolsMenuCommandFactory. Each read of ShowPreferences builds a new preferences
 * command.
 */
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.Tools;
using SellaVan.Common.Factories;

namespace SellaVan.UserCommands.Commands.Menu.Tools
{
    [FactoryAttribute(typeof(IToolsMenuCommandFactory))]
    class ToolsMenuCommandFactory : IToolsMenuCommandFactory
    {
        public IShowPreferencesCommand ShowPreferences { get { return new ShowPreferencesCommand(); } }
    }
}
