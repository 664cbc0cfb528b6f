using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions
{
    /// <summary>
    /// The view of a reference: the referenced file's name above the block read from it.
    /// </summary>
    public partial class ReferenceRegionView : UserControl
    {
        public ReferenceRegionView()
        {
            InitializeComponent();
        }

        public void SetChild(Control child)
        {
            childContainer.Content = child;
        }
    }
}
