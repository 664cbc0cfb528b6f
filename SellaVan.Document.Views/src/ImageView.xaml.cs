/*
 * A user control that shows an image region. A caller hands it the region through the explicit
 * IRegionView.Initialize, which stores it in the public Region property, and the interface getter
 * returns that same property.
 */
using System.Windows.Controls;
using SellaVan.Common.Regions.Image;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions
{
    /// <summary>
    /// Interaction logic for ImageView.xaml
    /// </summary>
    public partial class ImageView : UserControl, IRegionView
    {
        public ImageView()
        {
            InitializeComponent();
        }

        Common.Regions.IRegion IRegionView.Region
        {
            get { return this.Region; }
        }

        void IRegionView.Initialize(SellaVan.Common.Regions.IRegion region)
        {
            // The cast throws InvalidCastException for any region that is not an IImageRegion.
            Region = (IImageRegion)region;
        }

        public IImageRegion Region { get; set; }
    }
}
