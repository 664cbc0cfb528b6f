/*
 * Resizes a region by a clamped delta and, for block regions, inserts lines to match the height
 * change.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using SellaVan.UserActions.History;
using System.Windows;
using SellaVan.UserActions.Actions.InsertDeleteLines;
using System.Linq;

namespace SellaVan.UserActions.Actions.MoveAndResize
{
    public class ResizeMetaAction : MetaUserAction
    {
        private readonly IRegion region;
        private Vector delta;

        public ResizeMetaAction(IRegion region, Vector delta)
        {
            this.region = region;
            this.delta = delta;
        }

        protected override void BuildAlgorithm()
        {
            // For block regions the size is read from the block container's content; for other
            // regions it is read from the region's own content.
            var frameworkElement = region is IBlockRegion ? ((IBlockRegion)region).BlockContainer.Content : region.Content;
            // Each axis is clamped so the size cannot drop below zero. For example, width 100 with
            // delta.X -150 gives delta.X -100 and a final width of 0.
            if (frameworkElement.Width + delta.X <= 0)
            {
                delta.X = -frameworkElement.Width;
            }
            if (frameworkElement.Height + delta.Y <= 0)
            {
                delta.Y = -frameworkElement.Height;
            }

            //Bigger than current size, as text in parent can be moved down, making parent bigger
            if (region is IBlockRegion)
            {
                var blockContainerRegion = ((IBlockRegion)region).BlockContainer;
                var maxBottom = 0d;
                // An empty container leaves maxBottom at 0, which any non-negative height already
                // meets. Example: height 200, delta.Y -100 and a lowest child bottom of 150 raise
                // delta.Y to -50, so the height becomes 150.
                if (blockContainerRegion.RegionCollection.Count > 0)
                {
                    maxBottom = blockContainerRegion.RegionCollection.Max(r => ContainerManagerUtils.GetBounds(r).Bottom);
                }
                if (delta.Y + frameworkElement.Height < maxBottom)
                {
                    delta.Y = maxBottom - frameworkElement.Height;
                }
            }

            BuildAction(new ResizeAction(region, delta));

            if (region is IBlockRegion)
            {
                // InsertLinesMetaAction receives 0 and the final, clamped delta.Y, which is
                // negative when the block shrinks.
                BuildAction(new InsertLinesMetaAction((IBlockRegion)region, 0, delta.Y));
            }
        }
    }
}
