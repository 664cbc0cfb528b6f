using System.Windows.Controls;
using System.Windows.Media;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions
{
    /// <summary>
    /// The view of a document: a canvas holding the views of its regions at their locations.
    /// </summary>
    public class DocumentRegionView : Canvas, IRegionView
    {
        public DocumentRegionView()
        {
            Focusable = true;
            Background = Brushes.Transparent;
        }

        public IRegion Region { get; private set; }

        public void Initialize(IRegion region)
        {
            Region = region;
        }
    }
}
