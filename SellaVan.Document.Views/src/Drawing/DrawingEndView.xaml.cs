using System.Windows.Controls;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.Drawing
{
    /// <summary>
    /// The view of the statement that ends a drawing.
    /// </summary>
    public partial class DrawingEndView : UserControl, IMathRegionLookControl, IRegionView
    {
        public DrawingEndView()
        {
            InitializeComponent();
        }

        public ContentControl InnerChild
        {
            get { return innerControl; }
        }

        public IRegion Region { get; private set; }

        public void Initialize(IRegion region)
        {
            Region = region;
        }
    }
}
