using System.Windows.Controls;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.Drawing
{
    /// <summary>
    /// The view of a drawing: the drawing built from its shapes, with the drawing's name.
    /// </summary>
    public partial class DrawingView : UserControl, IRegionView
    {
        public DrawingView()
        {
            InitializeComponent();
        }

        public IRegion Region { get; private set; }

        public void Initialize(IRegion region)
        {
            Region = region;
        }
    }
}
