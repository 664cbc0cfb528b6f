/*
 * Opens the references dialog: Do asks the view-model factory for a references view model and
 * shows it through the dialog service.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    internal class InsertReferencesAction : IInsertReferencesAction
    {
		public void Do()
		{
            IReferencesViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetReferences();
            Program.Instance.UI.Dialogs.ShowReferencesView(viewModel);
		}
    }
}
