/*
 * Coloring page of the preferences, a grid of screen and printer colour pickers for reference and
 * block backgrounds, whose code-behind only loads its XAML.
 */
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.Preferences
{
    /// <summary>
    /// Interaction logic for PreferencesColoring.xaml
    /// </summary>
    public partial class PreferencesColoring : UserControl
    {
        public PreferencesColoring()
        {
            InitializeComponent();
        }
    }
}
