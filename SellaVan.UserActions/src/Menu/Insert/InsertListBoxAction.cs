/*
 * Opens the list box dialog for a new list box, using the GetListBox overload that takes no
 * existing region.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    internal class InsertListBoxAction : IInsertListBoxAction
    {
		public void Do()
		{
            IListBoxViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetListBox();
            Program.Instance.UI.Dialogs.ShowListBoxView(viewModel);
		}
    }
}
