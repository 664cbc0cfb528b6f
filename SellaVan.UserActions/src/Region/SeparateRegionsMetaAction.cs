/*
 * Separates overlapping regions across the whole canvas. It starts at the root collection and goes
 * down into each block's container recursively. For each block, a throwaway SeparateRegionsAction
 * measures how far the block's contents would be shifted. When that amount is positive, lines of
 * that height are inserted in the block container. The recursive call then separates the block's
 * contents.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.InsertDeleteLines;
using SellaVan.UserActions.History;
using System.Collections.Generic;
using System.Linq;

namespace SellaVan.UserActions.Actions.Region
{
  public class SeparateRegionsMetaAction : MetaUserAction
  {
        #region Private Properties

        private ICanvasSurface Canvas { get; set; }

        #endregion

    public SeparateRegionsMetaAction(ICanvasSurface canvas)
    {
      Canvas = canvas;
    }

    protected override void BuildAlgorithm()
    {
            Separate(this.Canvas.RootRegion.RegionCollection);
    }

        private void Separate(IEnumerable<IRegion> regions)
        {
            this.BuildAction<SeparateRegionsAction>(new SeparateRegionsAction(regions));
            SeparateRegionsAction separateAction;
            foreach (var block in regions.OfType<IBlockRegion>())
            {
                separateAction = new SeparateRegionsAction(block.BlockContainer.RegionCollection);
                if (separateAction.CumulativeOffset > 0)
                    this.BuildAction<InsertLinesMetaAction>(new InsertLinesMetaAction(block.BlockContainer, block.BlockContainer.GetBounds().Height - 1, separateAction.CumulativeOffset));
                Separate(block.BlockContainer.RegionCollection);
            }
        }
    }
}
