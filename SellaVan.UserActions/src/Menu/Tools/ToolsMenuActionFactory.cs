/*
 * Builds the Tools menu's actions as a new object on every call. One opens preferences on a given
 * tab; the other carries the requested on or off automatic-calculation value into
 * UpdateAutomaticCalculationAction.
 */
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.Tools;
using SellaVan.Common.Factories;
using SellaVan.Common.ViewModel.Preferences;

namespace SellaVan.UserActions.Actions.Menu.Tools
{
	[Factory(typeof(IToolsMenuActionFactory))]
	internal class ToolsMenuActionFactory : IToolsMenuActionFactory
    {
		public IShowPreferencesAction GetShowPreferences(PreferenceViewTabs initialTab)
		{
			return new ShowPreferencesAction(initialTab);
		}

		public IUpdateAutomaticCalculationAction GetUpdateAutomaticCalculation(bool automaticCalculation)
		{
			return new UpdateAutomaticCalculationAction(automaticCalculation);
		}
	}
}
