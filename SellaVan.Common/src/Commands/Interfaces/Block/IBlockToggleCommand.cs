/*
 * Declares a stateful command that executes against a given block region.
 */
namespace SellaVan.Common.Commands.Interfaces.Block
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Regions.Block;

    public interface IBlockToggleCommand : IStatefulCommand
	{
		void Execute(IBlockRegion block);
	}
}
