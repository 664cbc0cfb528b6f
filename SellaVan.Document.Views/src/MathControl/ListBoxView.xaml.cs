/*
 * A user control that shows a list box region either as a list or as a combo box, chosen by its
 * RowsVisible value. Initialize stores the region, applies the layout once, and, if the region
 * raises property-change notifications, applies it again each time RowsVisible changes.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.MathControl
{
    /// <summary>
    /// Interaction logic for ListBoxView.xaml
    /// </summary>
    public partial class ListBoxView : UserControl, IRegionView
    {
        /// <summary>
        /// Height of one list row in WPF units, multiplied by RowsVisible to size the list.
        /// </summary>
        private const int DefaultItemHeight = 20;

        public ListBoxView()
        {
            InitializeComponent();
        }

        public IListBoxRegion Region { get; private set; }

        SellaVan.Common.Regions.IRegion IRegionView.Region
        {
            get { return this.Region; }
        }

        public void Initialize(SellaVan.Common.Regions.IRegion region)
        {
            Region = (IListBoxRegion)region;

            AdjustHeights();

            var propertyNotifier = Region as INotifyPropertyChanged;
            // A region without INotifyPropertyChanged is laid out only once, when Initialize runs.
            if (propertyNotifier != null)
            {
                propertyNotifier.PropertyChanged += (sender, e) =>
                {
                    if ("RowsVisible".Equals(e.PropertyName))
                        AdjustHeights();
                };
            }
        }

        private void AdjustHeights()
        {
            // RowsVisible 1 shows only the combo box; RowsVisible 5 shows only the list, at 5 × 20
            // = 100 units high.
            this.listBox.Visibility = Region.RowsVisible == 1 ? Visibility.Collapsed : Visibility.Visible;
            this.comboBox.Visibility = Region.RowsVisible == 1 ? Visibility.Visible : Visibility.Collapsed;
            // The list height is set only while the list is shown.
            if (listBox.Visibility == Visibility.Visible)
               this.listBox.Height = Region.RowsVisible * DefaultItemHeight;
        }
    }
}
