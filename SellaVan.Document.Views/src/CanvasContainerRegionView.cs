using System.Windows.Controls;
using System.Windows.Media;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions
{
    /// <summary>
    /// The view of a canvas container (the copy of a document made for printing): a canvas
    /// holding the views of its regions at their locations.
    /// </summary>
    public class CanvasContainerRegionView : Canvas, IRegionView
    {
        public CanvasContainerRegionView()
        {
            Background = Brushes.White;
        }

        public IRegion Region { get; private set; }

        public void Initialize(IRegion region)
        {
            Region = region;
        }
    }
}
