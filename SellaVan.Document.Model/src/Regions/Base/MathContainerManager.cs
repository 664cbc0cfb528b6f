using System;
using System.Windows;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// Manager of a container whose children sit in fixed places of its view (the condition of an
    /// if, the name of a drawing, the variable of a control): a child's location is where the view
    /// lays it out, and it cannot be moved.
    /// </summary>
    public class MathContainerManager : IRegionContainerManager
    {
        public MathContainerManager(IStaticRegionContainer regionContainer)
        {
            RegionContainer = regionContainer;
        }

        protected IStaticRegionContainer RegionContainer { get; private set; }

        public event EventHandler<RegionLocationChangedEventArgs> RegionLocationChanged;

        public Point GetLocation(IRegion region)
        {
            return region.Content.TranslatePoint(new Point(), RegionContainer.Content);
        }

        public void SetLocation(IRegion region, Point location)
        {
            // Children keep the place their container's view gives them.
        }

        /// <summary>
        /// Gets the innermost region at the location (relative to the container), null when the
        /// location is on none of the children.
        /// </summary>
        public IRegion GetRegionAtLocation(Point location)
        {
            return RegionHitTesting.GetRegionAtLocation(this, RegionContainer.Regions, location);
        }

        /// <summary>
        /// Gets the innermost region container among the children at the location, null when
        /// there is none.
        /// </summary>
        public IRegionContainer GetRegionContainerAtLocation(Point location)
        {
            return RegionHitTesting.GetRegionContainerAtLocation(this, RegionContainer.Regions, location);
        }
    }
}
