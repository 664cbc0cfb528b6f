/*
 * Shows the check box dialog with a fresh view model from the factory; no region or document is
 * passed in.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    internal class InsertCheckBoxAction : IInsertCheckBoxAction
    {
		public void Do()
		{
			ICheckBoxViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetCheckBox();
			Program.Instance.UI.Dialogs.ShowCheckBoxView(viewModel);
		}
    }
}
