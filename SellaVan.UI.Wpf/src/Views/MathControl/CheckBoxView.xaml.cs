/*
 * Dialog with a single text field for the check box's label, bound to a check box view model; closes
 * when its OK command runs.
 */
using DevExpress.Xpf.Core;
using SellaVan.Common.ViewModel;

namespace SellaVan.UI.Wpf.Views.MathControl
{
    // <summary>
    // Interaction logic for CheckBoxView.xaml
    // </summary>
    public partial class CheckBoxView : DXWindow
    {
        public CheckBoxView(ICheckBoxViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };
        }
    }
}
