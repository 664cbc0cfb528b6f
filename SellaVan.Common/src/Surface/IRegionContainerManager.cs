/*
 * Handles the positions of regions inside a container. It gets or sets the location of a region,
 * finds the region or nested region container at a point, and reports moves through
 * RegionLocationChanged.
 */
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions;
using System;
using System.Windows;

namespace SellaVan.Common.Surface
{
    public interface IRegionContainerManager
    {
        Point GetLocation(IRegion region);
        void SetLocation(IRegion region, Point location);

        IRegion GetRegionAtLocation(Point location);
        IRegionContainer GetRegionContainerAtLocation(Point location);

        event EventHandler<RegionLocationChangedEventArgs> RegionLocationChanged;
    }
}
