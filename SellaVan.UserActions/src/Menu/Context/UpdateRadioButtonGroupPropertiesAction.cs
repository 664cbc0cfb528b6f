/*
 * Shows the properties dialog for the radio button group region passed to the constructor. Each Do
 * call gets a new view model for that region from the view model factory and hands it to the
 * dialog.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	internal class UpdateRadioButtonGroupPropertiesAction : IUpdateRadioButtonGroupPropertiesAction
	{
		private readonly IRadioButtonGroupRegion radioButtonGroupRegion;

		public UpdateRadioButtonGroupPropertiesAction(IRadioButtonGroupRegion radioButtonGroupRegion)
		{
			this.radioButtonGroupRegion = radioButtonGroupRegion;
		}

		public void Do()
		{
			var mdl = FactoryLibrary.Factory<IViewModelFactory>().GetRadioButtonGroup(radioButtonGroupRegion);
			Program.Instance.UI.Dialogs.ShowRadioButtonGroupView(mdl);
		}
	}
}
