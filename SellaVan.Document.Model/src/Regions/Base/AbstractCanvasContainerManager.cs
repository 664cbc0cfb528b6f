using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Document.Model.Regions.Base.Properties;

namespace SellaVan.Document.Model.Regions.Base
{
    /// <summary>
    /// Manager of a container whose view is a panel: every region of the container's collection is
    /// a child of the panel, placed by its Canvas.Left and Canvas.Top.
    /// </summary>
    public abstract class AbstractCanvasContainerManager : IRegionContainerManager
    {
        protected AbstractCanvasContainerManager(IRegionContainer regionContainer)
        {
            RegionContainer = regionContainer;

            regionContainer.RegionCollection.RegisterRegion += RegisterRegion;
            regionContainer.RegionCollection.UnregisterRegion += UnregisterRegion;
        }

        protected IRegionContainer RegionContainer { get; private set; }

        private Panel Panel
        {
            get { return (Panel)RegionContainer.Content; }
        }

        public event EventHandler<RegionLocationChangedEventArgs> RegionLocationChanged;

        /// <summary>
        /// Gets the region whose view holds the given element: the nearest region marked on the
        /// element or on one of its ancestors.
        /// </summary>
        public static IRegion GetRegion(DependencyObject visual)
        {
            while (visual != null)
            {
                IRegion region = LinkedRegion.GetLinkedRegion(visual);
                if (region != null)
                {
                    return region;
                }

                visual = visual is Visual ? VisualTreeHelper.GetParent(visual) : LogicalTreeHelper.GetParent(visual);
            }

            return null;
        }

        public Point GetLocation(IRegion region)
        {
            double left = Canvas.GetLeft(region.Content);
            double top = Canvas.GetTop(region.Content);

            return new Point(double.IsNaN(left) ? 0 : left, double.IsNaN(top) ? 0 : top);
        }

        public void SetLocation(IRegion region, Point location)
        {
            Canvas.SetLeft(region.Content, location.X);
            Canvas.SetTop(region.Content, location.Y);

            if (RegionLocationChanged != null)
            {
                RegionLocationChanged(this, new RegionLocationChangedEventArgs(region));
            }
        }

        /// <summary>
        /// Gets the innermost region at the location (relative to the container), looking into the
        /// containers it meets; the topmost region wins. Null when no region is there.
        /// </summary>
        public IRegion GetRegionAtLocation(Point location)
        {
            return RegionHitTesting.GetRegionAtLocation(this, RegionContainer.RegionCollection, location);
        }

        /// <summary>
        /// Gets the innermost region container at the location (relative to the container); this
        /// container when no inner one is there.
        /// </summary>
        public IRegionContainer GetRegionContainerAtLocation(Point location)
        {
            return RegionHitTesting.GetRegionContainerAtLocation(this, RegionContainer.RegionCollection, location) ?? RegionContainer;
        }

        private void RegisterRegion(int index, IRegion region)
        {
            region.Parent = RegionContainer;
            LinkedRegion.SetLinkedRegion(region.Content, region);
            Panel.Children.Insert(index, region.Content);
        }

        private void UnregisterRegion(IRegion region)
        {
            Panel.Children.Remove(region.Content);
            LinkedRegion.SetLinkedRegion(region.Content, null);
            region.Parent = null;
        }
    }
}
