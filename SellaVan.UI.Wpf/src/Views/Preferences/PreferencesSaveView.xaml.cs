/*
 * Save preferences page holding the autosave check box and a spin editor for its minutes;
 * code-behind only loads XAML.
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
