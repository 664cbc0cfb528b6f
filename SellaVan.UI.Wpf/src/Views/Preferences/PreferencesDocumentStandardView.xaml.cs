/*
 * User control for the document standard preferences tab, hosting a DocumentStandardView that
 * PreferencesView reaches by name.
 */
using System.Windows.Controls;

namespace SellaVan.UI.Wpf.Views.Preferences
{
    /// <summary>
    /// Interaction logic for PreferencesDocumentStandardView.xaml
    /// </summary>
    public partial class PreferencesDocumentStandardView : UserControl
    {
        public PreferencesDocumentStandardView()
        {
            InitializeComponent();
        }
    }
}
