/*
 * Coloring page of the preferences, an empty grid whose code-behind only loads its XAML.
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
