/*
 * Moves regions on a canvas, either by an offset or to a point under a chosen parent. Both paths
 * pass the requested position through PositionAdjustmentHelper and then apply that helper's Offset
 * as the actual position.
 */
using System.Collections.Generic;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.MoveAndResize.Helpers
{
    public static class RegionsPositionsHelper
    {
        public static void Move(ICanvasSurface canvas, IEnumerable<IRegion> selection, Vector offset)
        {
            Move(canvas, selection, offset, false);
        }

        /// <summary>
        /// Regions move only if validation passes or is skipped, and only those the helper reports
        /// as movable. Each goes to its absolute location plus the helper's Offset, not the raw
        /// offset argument. The public overload passes false, so validation runs there.
        /// </summary>
        private static void Move(ICanvasSurface canvas, IEnumerable<IRegion> selection, Vector offset, bool skipValidation)
        {
            var positionAdjustmentHelper = new PositionAdjustmentHelper(canvas, selection, offset);
            if (skipValidation || positionAdjustmentHelper.ValidateLocations())
            {
                foreach (var region in positionAdjustmentHelper.MovableRegions)
                {
                    canvas.RegionManager.Move(region, canvas.RegionManager.GetAbsoluteLocation(region) + positionAdjustmentHelper.Offset);
                }
            }
        }

        public static void MoveToCrossCursorPosition(ICanvasSurface canvas, IRegion region)
        {
            RegionsPositionsHelper.MoveToSamePosition(canvas, canvas.CrossCursor.Parent, region, canvas.CrossCursor);
        }

        /// <summary>
        /// The reference region's location, as read by ContainerManagerUtils, becomes the target.
        /// CopyAction uses this to drop each copy where its original sits.
        /// </summary>
        public static void MoveToSamePosition(ICanvasSurface canvas, IStaticRegionContainer parent, IRegion region, IRegion referenceRegion)
        {
            var point = ContainerManagerUtils.GetLocation(referenceRegion);
            MoveToPosition(canvas, parent, region, point);
        }

        public static void MoveToPosition(ICanvasSurface canvas, IStaticRegionContainer parent, IRegion region, Point location)
        {
            // The region is detached from its current parent before any target is found.
            if (region.Parent != null)
            {
                ((IRegionContainer)region.Parent).RegionCollection.Remove(region);
            }

            // The helper receives the target point as a vector. The result of ValidateLocations is
            // not checked; the helper's Offset is what is later used as the location.
            var positionAdjustmentHelper = new PositionAdjustmentHelper(canvas, new[] { region }, new Vector(location.X, location.Y));
            positionAdjustmentHelper.ValidateLocations();

            // Climbs from the given parent until it reaches a region container. If there is none,
            // the method returns with the region already removed from its old parent.
            while (parent != null && !(parent is IRegionContainer))
            {
                parent = parent.Parent;
            }

            if (parent == null)
            {
                return;
            }

            var pageBreak = region as IPageBreak;
            if (pageBreak != null)
            {
                // A page break is tied to the document's page grid before it joins the new
                // container.
                pageBreak.PageGrid = canvas.Document.Page;
            }

            ((IRegionContainer)parent).RegionCollection.Add(region);
            // The final position is set through the container's manager, using the helper's Offset
            // turned back into a point.
            parent.Manager.SetLocation(region, new Point(positionAdjustmentHelper.Offset.X, positionAdjustmentHelper.Offset.Y));
        }
    }
}
