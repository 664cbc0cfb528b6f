using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Selection;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Rules
{
    /// <summary>
    /// Rules for regions under the mouse or the cross cursor.
    /// </summary>
    public static class RuleHelper
    {
        /// <summary>
        /// Gets the region at the location on the canvas.
        /// </summary>
        public static IRegion GetClickedRegion(ICanvasSurface canvas, Point location)
        {
            return canvas.RootRegion.Manager.GetRegionAtLocation(location);
        }

        /// <summary>
        /// Gets whether the region may become the active one.
        /// </summary>
        public static bool RegionIsSelectable(IRegion region)
        {
            return AttributeHelper.HasAttribute(region, typeof(SelectableAttribute));
        }
    }
}
