/*
 * Tabbed preferences window bound to one view model, which chooses the opening tab and closes the
 * window through its OK event.
 */
using SellaVan.Common.ViewModel.Preferences;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.Preferences
{
    /// <summary>
    /// Interaction logic for PreferencesView.xaml
    /// </summary>
    public partial class PreferencesView : DXWindow
    {
        public PreferencesView(IPreferencesViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            // Runs after InitializeComponent, so tabbedGroup already exists.
            this.tabbedGroup.SelectedTabIndex = viewModel.InitialTabIndex;
            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };
            // Hands the nested document standard view the document standard view model held by the
            // preferences model.
            this.preferencesDocumentStandardView.documentStandardView.InitializeRemoveCommandExecuted(viewModel.DocumentStandard.DocumentStandardViewModel);
        }
    }
}
