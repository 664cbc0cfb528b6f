/*
 * A user control for a check box region. Initialize casts the region to ICheckBoxRegion, keeps it
 * in Region and sets it as the DataContext, and IRegionView.Region returns that stored value.
 */
using System.Windows.Controls;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathControl
{
    /// <summary>
    /// Interaction logic for CheckBoxView.xaml
    /// </summary>
    public partial class CheckBoxView : UserControl, IRegionView
    {
        public CheckBoxView()
        {
            InitializeComponent();
        }

        public ICheckBoxRegion Region { get; private set;}

        SellaVan.Common.Regions.IRegion IRegionView.Region
        {
            get { return this.Region; }
        }

        public void Initialize(SellaVan.Common.Regions.IRegion region)
        {
            Region = (ICheckBoxRegion)region;

            // With the region as DataContext, data bindings in the control resolve against the
            // check box region once Initialize has run.
            DataContext = Region;
        }
    }
}
