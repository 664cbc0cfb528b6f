/*
 * Opens the preferences dialog on a chosen tab. The tab passed at construction is given to
 * GetPreferences on each Do call, and the resulting view model is shown by the dialog service.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Tools;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;
using SellaVan.Common.ViewModel.Preferences;

namespace SellaVan.UserActions.Actions.Menu.Tools
{
	internal class ShowPreferencesAction : IShowPreferencesAction
	{
		private readonly PreferenceViewTabs initialTab;

		public ShowPreferencesAction(PreferenceViewTabs initialTab)
		{
			this.initialTab = initialTab;
		}

		public void Do()
		{
            IPreferencesViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetPreferences(initialTab);
            Program.Instance.UI.Dialogs.ShowPreferencesView(viewModel);
		}
	}
}
