/*
 * Declares the factory for Tools menu actions: showing preferences and switching automatic
 * calculation on or off.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Tools;
using SellaVan.Common.ViewModel.Preferences;

namespace SellaVan.Common.Actions.Factories.Menu
{
    public interface IToolsMenuActionFactory : IActionFactory
    {
        /// <summary>
        /// The PreferenceViewTabs argument selects the tab the preferences view starts on.
        /// </summary>
        IShowPreferencesAction GetShowPreferences(
            PreferenceViewTabs initialTab);

        IUpdateAutomaticCalculationAction GetUpdateAutomaticCalculation(
            bool automaticCalculation);
    }
}
