/*
 * General preferences page with a spin editor for recently used files to show; only loads XAML.
 */
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.Preferences
{
    /// <summary>
    /// Interaction logic for PreferencesGeneralView.xaml
    /// </summary>
    public partial class PreferencesGeneralView : UserControl
    {
        public PreferencesGeneralView()
        {
            InitializeComponent();
        }
    }
}
