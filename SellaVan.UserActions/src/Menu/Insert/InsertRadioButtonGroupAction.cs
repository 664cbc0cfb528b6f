/*
 * Opens the radio button group dialog with a new view model from the factory; no existing region
 * is passed in.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Insert;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Insert
{
    internal class InsertRadioButtonGroupAction : IInsertRadioButtonGroupAction
    {
		public void Do()
		{
            IRadioButtonGroupViewModel viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetRadioButtonGroup();
            Program.Instance.UI.Dialogs.ShowRadioButtonGroupView(viewModel);
		}
    }
}
