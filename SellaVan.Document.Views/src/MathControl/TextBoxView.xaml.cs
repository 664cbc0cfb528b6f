/*
 * Shows a text box region, keeping the region passed to Initialize and selecting all of the text
 * on a triple click.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Commands.Factories;
using SellaVan.Document.Views.Interfaces;
using SellaVan.Common.Utils;
using SellaVan.Common.Regions;

namespace SellaVan.Document.Views.Regions.MathControl
{
    /// <summary>
    /// Interaction logic for TextBoxView.xaml
    /// </summary>
    public partial class TextBoxView : UserControl, IRegionView
    {
        public TextBoxView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the inner text box receives the same context menu
            // that the control has once its markup is loaded.
            textBox.ContextMenu = ContextMenu;
        }

        public ITextBoxRegion Region { get; private set; }

        IRegion IRegionView.Region
        {
            get { return Region; }
        }

        public void Initialize(IRegion region)
        {
            // Passing a region of any other type makes the cast throw InvalidCastException.
            Region = (ITextBoxRegion)region;
        }

        private void textBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 3)
            {
                textBox.SelectAll();
            }
        }
    }
}
