/*
 * Stateful contract that shows the properties view for the block region passed in.
 */
namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Regions.Block;

    public interface IShowBlockPropertiesViewCommand : IStatefulCommand
	{
		void Execute(IBlockRegion blockRegion);
	}
}
