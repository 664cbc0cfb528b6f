/*
 * Contract for locking a block region with a password, plus flags for collapsing, expanding and
 * showing a timestamp.
 */
namespace SellaVan.Common.Commands.Interfaces.Block
{
    using SellaVan.Common.Regions.Block;

    public interface IBlockLockCommand : ICommand
	{
		void Execute(IBlockRegion block, string password, bool collapseBlock, bool allowExpand, bool showTimeStamp);
	}
}
