/*
 * WPF user control whose constructor only loads its content from the paired XAML markup.
 */
#region

using System.Windows.Controls;

#endregion

namespace SellaVan.Document.Views.Regions
{
    /// <summary>
    /// Interaction logic for PageBreakView.xaml
    /// </summary>
    public partial class PageBreakView : UserControl
    {
        public PageBreakView()
        {
            // Builds the XAML-defined content; without this call the control is empty.
            InitializeComponent();
        }
    }
}
