/*
 * Shows the About dialog: Do asks the view-model factory for an About view model and passes it
 * straight to the dialog service.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Help;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Help
{
    internal class ShowAboutAction : IShowAboutAction
    {
		public void Do()
		{
            IAboutViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetAbout();
            Program.Instance.UI.Dialogs.ShowAboutView(viewModel);
		}
    }
}
