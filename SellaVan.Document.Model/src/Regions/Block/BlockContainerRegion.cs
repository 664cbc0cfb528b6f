using SellaVan.Common.Regions.Block;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Document;
using SellaVan.Document.Views.Regions.Block;

namespace SellaVan.Document.Model.Regions.Block
{
    /// <summary>
    /// The region container inside a block, holding the block's regions.
    /// </summary>
    public class BlockContainerRegion : RegionContainer<BlockContainerRegionView>, IBlockContainerRegion
    {
        public BlockContainerRegion()
        {
            Manager = new DocumentContainerManager(this);
        }
    }
}
