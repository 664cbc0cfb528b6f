/*
 * Opens the preferences view at a given tab through the tools menu action factory. The untyped
 * overload unboxes its parameter, so a null parameter or one of another type throws.
 */
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Commands.Interfaces.Menu.Tools;
using SellaVan.Common.ViewModel.Preferences;
using SellaVan.UserCommands.Infrastructure;

namespace SellaVan.UserCommands.Commands.Menu.Tools
{
    internal class ShowPreferencesCommand : Command, IShowPreferencesCommand
    {

        public void Execute(PreferenceViewTabs initialTab)
        {
            var action = Common.Utils.FactoryLibrary.Factory<IToolsMenuActionFactory>().GetShowPreferences(initialTab);
            action.Do();
        }
        
        protected override void Execute(object parameter)
        {
            Execute((PreferenceViewTabs)parameter);
        }

    }
}
