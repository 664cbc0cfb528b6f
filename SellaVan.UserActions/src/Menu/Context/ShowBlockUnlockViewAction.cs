/*
 * Shows the block unlock dialog for the block region captured at construction; each Do call first
 * asks the view model factory for a fresh unlock model.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Context;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Utils;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.Context
{
	internal class ShowBlockUnlockViewAction : IShowBlockUnlockViewAction
	{
		private readonly IBlockRegion blockRegion;

		public ShowBlockUnlockViewAction(IBlockRegion blockRegion)
		{
			this.blockRegion = blockRegion;
		}

		public void Do()
		{
			var mdl = FactoryLibrary.Factory<IViewModelFactory>().GetBlockUnlock(blockRegion);
			Program.Instance.UI.Dialogs.ShowBlockUnlockView(mdl);
		}
	}
}
