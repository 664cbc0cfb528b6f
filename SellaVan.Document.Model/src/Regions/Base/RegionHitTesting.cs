using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// Finds what lies at a location of a container (relative to it), looking into the containers
    /// it meets; the topmost region wins.
    /// </summary>
    internal static class RegionHitTesting
    {
        /// <summary>
        /// Gets the innermost region at the location, null when no region is there.
        /// </summary>
        public static IRegion GetRegionAtLocation(IRegionContainerManager manager, IEnumerable<IRegion> regions, Point location)
        {
            foreach (IRegion region in regions.Reverse())
            {
                Rect bounds = new Rect(manager.GetLocation(region), region.Content.DesiredSize);
                if (!bounds.Contains(location))
                {
                    continue;
                }

                var container = region as IStaticRegionContainer;
                if (container != null)
                {
                    IRegion inner = container.Manager.GetRegionAtLocation(location - (Vector)bounds.Location);
                    if (inner != null)
                    {
                        return inner;
                    }
                }

                return region;
            }

            return null;
        }

        /// <summary>
        /// Gets the innermost region container among the regions at the location, null when there
        /// is none.
        /// </summary>
        public static IRegionContainer GetRegionContainerAtLocation(IRegionContainerManager manager, IEnumerable<IRegion> regions, Point location)
        {
            foreach (IRegion region in regions.Reverse())
            {
                var container = region as IStaticRegionContainer;
                if (container == null)
                {
                    continue;
                }

                Rect bounds = new Rect(manager.GetLocation(region), region.Content.DesiredSize);
                if (bounds.Contains(location))
                {
                    IRegionContainer inner = container.Manager.GetRegionContainerAtLocation(location - (Vector)bounds.Location);
                    if (inner != null)
                    {
                        return inner;
                    }
                }
            }

            return null;
        }
    }
}
