/*
 * Factory contract for the Tools menu, exposing only the preferences command, which executes with
 * an initial PreferenceViewTabs value.
 */
namespace SellaVan.Common.Commands.Factories.Menu
{
    using SellaVan.Common.Commands.Factories;
    using SellaVan.Common.Commands.Interfaces.Menu.Tools;
    using SellaVan.Common.Factories;

	public interface IToolsMenuCommandFactory : ICommandFactory, IFactory
	{
		IShowPreferencesCommand ShowPreferences { get; }
	}
}
