/*
 * Shows the block properties dialog for the block region held since construction, building its
 * view model through the view model factory each time Do runs.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	internal class ShowBlockPropertiesViewAction : IShowBlockPropertiesViewAction
	{
		private readonly IBlockRegion blockRegion;

		public ShowBlockPropertiesViewAction(IBlockRegion blockRegion)
		{
			this.blockRegion = blockRegion;
		}

		public void Do()
		{
			var mdl = FactoryLibrary.Factory<IViewModelFactory>().GetBlockProperties(blockRegion);
			Program.Instance.UI.Dialogs.ShowBlockPropertiesView(mdl);
		}
	}
}
