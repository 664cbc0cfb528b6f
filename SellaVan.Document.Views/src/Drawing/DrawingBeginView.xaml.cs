using System.Windows.Controls;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.Drawing
{
    /// <summary>
    /// The view of the statement that begins a drawing: the keyword followed by the drawing's name.
    /// </summary>
    public partial class DrawingBeginView : UserControl, IMathRegionLookControl, IRegionView
    {
        public DrawingBeginView()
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
