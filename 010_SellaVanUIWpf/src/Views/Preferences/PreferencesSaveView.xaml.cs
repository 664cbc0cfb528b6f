/*
 * Save preferences page holding a single spin editor for autosave minutes; code-behind only loads
 * XAML.
 */
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.Preferences
{
    /// <summary>
    /// Interaction logic for PreferencesSaveView.xaml
    /// </summary>
    public partial class PreferencesSaveView : UserControl
    {
        public PreferencesSaveView()
        {
            InitializeComponent();
        }
    }
}
