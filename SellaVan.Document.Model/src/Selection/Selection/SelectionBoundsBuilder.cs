/*
 * Chooses the adorner for a region. The focused region gets BlockSelectionBounds when it is a
 * block region; otherwise it gets SelectionBounds, with resize handles shown only for IResizeable
 * regions. Any other selected region gets MovableSelectionBounds. Each adorner is placed on the
 * region's Content and tied to the manager's canvas.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;

namespace SellaVan.Document.Model.Selection.Selection
{
    internal class SelectionBoundsBuilder
    {
        private readonly SelectionManager manager;

        public SelectionBoundsBuilder(SelectionManager manager_)
        {
            manager = manager_;
        }

        public AbstractSelectionBounds BuildFocusedBounds(IRegion region_)
        {
            return region_ is IBlockRegion
                       ? (AbstractSelectionBounds)new BlockSelectionBounds(region_.Content, manager.Canvas, (IBlockRegion)region_)
                       : new SelectionBounds(region_.Content, manager.Canvas, region_, region_ is IResizeable);
        }

        public AbstractSelectionBounds BuildSelectionBounds(IRegion region_)
        {
            return new MovableSelectionBounds(region_.Content, manager.Canvas, region_);
        }
    }
}
