/*
 * Dialog with one spin editor for the lines to delete, bound to the view model, closing when it
 * raises OkCommandExecuted.
 */
using DevExpress.Xpf.Core;
using SellaVan.Common.ViewModel;

namespace SellaVan.UI.Wpf.Views.Lines
{
    /// <summary>
    /// Interaction logic for DeleteLinesView.xaml
    /// </summary>
    public partial class DeleteLinesView : DXWindow
    {
        public DeleteLinesView(IDeleteLinesViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };
        }
    }
}
