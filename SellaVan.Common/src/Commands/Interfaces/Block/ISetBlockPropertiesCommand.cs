/*
 * Contract that sets a block region's name and its expand and timestamp flags.
 */
namespace SellaVan.Common.Commands.Interfaces.Block
{
    using SellaVan.Common.Regions.Block;

    public interface ISetBlockPropertiesCommand : ICommand
	{
		void Execute(IBlockRegion block, string blockName, bool allowExpand, bool showTimeStamp);
	}
}
