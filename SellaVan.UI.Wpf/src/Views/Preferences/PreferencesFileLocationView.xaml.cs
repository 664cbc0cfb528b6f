/*
 * Preferences page with text fields and browse buttons for library and worksheet locations; only
 * loads XAML.
 */
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.Preferences
{
    /// <summary>
    /// Interaction logic for PreferencesFileLocationView.xaml
    /// </summary>
    public partial class PreferencesFileLocationView : UserControl
    {
        public PreferencesFileLocationView()
        {
            InitializeComponent();
        }
    }
}
