/*
 * A user control for a radio button group region. Initialize casts the region to
 * IRadioButtonGroupRegion and keeps it in Region, which IRegionView.Region also returns.
 */
using System.Windows.Controls;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathControl
{
    /// <summary>
    /// Interaction logic for RadioButtonGroupView.xaml
    /// </summary>
    public partial class RadioButtonGroupView : UserControl, IRegionView
    {
        public RadioButtonGroupView()
        {
            InitializeComponent();
        }

        public IRadioButtonGroupRegion Region { get; private set; }

        SellaVan.Common.Regions.IRegion IRegionView.Region
        {
            get { return this.Region; }
        }

        public void Initialize(SellaVan.Common.Regions.IRegion region)
        {
            // The cast throws InvalidCastException for any other region type, and unlike
            // CheckBoxView, this method leaves DataContext unchanged.
            Region = (IRadioButtonGroupRegion)region;
        }
    }
}
