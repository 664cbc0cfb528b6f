/*
 * Stateful contract that shows the unlock view for a given block region.
 */
namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Regions.Block;

    public interface IShowBlockUnlockViewCommand : IStatefulCommand
	{
		void Execute(IBlockRegion blockRegion);
	}
}
