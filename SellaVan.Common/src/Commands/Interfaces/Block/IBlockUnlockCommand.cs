/*
 * Contract for unlocking a block region with a password, with a flag to expand it.
 */
namespace SellaVan.Common.Commands.Interfaces.Block
{
    using SellaVan.Common.Regions.Block;

    public interface IBlockUnlockCommand : ICommand
	{
		void Execute(IBlockRegion block, string password, bool expandBlock);
	}
}
