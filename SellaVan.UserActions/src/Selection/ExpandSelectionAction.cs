/*
 * Selects a set of regions on a selection manager. The second constructor first narrows the
 * candidates to those the selection rectangle takes. The filter runs once, in the constructor, and
 * its result is copied to a list, so every Do selects the same regions. A region whose class has
 * no SelectableAttribute is never picked by the rectangle.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Selection;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Selection
{
    /// <summary>
    /// Selects the given regions, or those of them the selection box takes.
    /// </summary>
    public class ExpandSelectionAction : IAction
    {
        private readonly IEnumerable<IRegion> regions;
        private readonly ISelectionManager selection;

        public ExpandSelectionAction(IEnumerable<IRegion> regions, ISelectionManager selection)
        {
            this.regions = regions;
            this.selection = selection;
        }

        public ExpandSelectionAction(IEnumerable<IRegion> regions, ISelectionManager selection, Rect bounds, SelectionMethod method)
            : this(regions.Where(region => IsInBounds(region, bounds, method)).ToList(), selection)
        {
        }

        public void Do()
        {
            selection.SelectionBoundsManager.SelectRegions(regions);
        }

        private static bool IsInBounds(IRegion region, Rect bounds, SelectionMethod method)
        {
            // Because inherit is false, only an attribute declared on the region's own class
            // counts.
            var attribute = region.GetType().GetCustomAttributes(typeof(SelectableAttribute), false).FirstOrDefault() as SelectableAttribute;
            if (attribute == null)
            {
                return false;
            }

            Rect regionBounds = region.GetBounds();
            // Either the attribute's IntersectionOnly or the Intersect method makes touching
            // enough; otherwise the box must contain the whole region. Example: for box
            // (0,0,10,10) and region (5,5,10,10), the two intersect but the region is not
            // contained.
            return attribute.IntersectionOnly || method == SelectionMethod.Intersect
                       ? bounds.IntersectsWith(regionBounds)
                       : bounds.Contains(regionBounds);
        }
    }
}
