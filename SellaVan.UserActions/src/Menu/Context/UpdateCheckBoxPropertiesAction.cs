/*
 * Shows the check box properties dialog for the check box region captured at construction; the
 * view model comes from the factory and is built anew on each Do call.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	internal class UpdateCheckBoxPropertiesAction : IUpdateCheckBoxPropertiesAction
	{
		private readonly ICheckBoxRegion checkBoxRegion;

		public UpdateCheckBoxPropertiesAction(ICheckBoxRegion checkBoxRegion)
		{
			this.checkBoxRegion = checkBoxRegion;
		}

		public void Do()
		{
			var mdl = FactoryLibrary.Factory<IViewModelFactory>().GetCheckBox(checkBoxRegion);
			Program.Instance.UI.Dialogs.ShowCheckBoxView(mdl);
		}
	}
}
