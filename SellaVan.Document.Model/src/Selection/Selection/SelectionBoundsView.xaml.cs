/*
 * WPF user control code-behind whose visual content comes from its paired XAML markup.
 */
using System.Windows.Controls;

namespace SellaVan.Document.Model.Selection.Selection
{
    /// <summary>
    /// Interaction logic for SelectionBoundsView.xaml
    /// </summary>
    public partial class SelectionBoundsView : UserControl
    {
        public SelectionBoundsView()
        {
            // Builds the XAML-defined element tree; named child elements are unset until this
            // runs.
            InitializeComponent();
        }
    }
}
