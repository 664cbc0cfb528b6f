/*
 * Dialog with one spin editor for the lines to insert, bound to the view model, closing when it
 * raises OkCommandExecuted.
 */
using DevExpress.Xpf.Core;
using SellaVan.Common.ViewModel;

namespace SellaVan.UI.Wpf.Views.Lines
{
    /// <summary>
    /// Interaction logic for InsertLinesView.xaml
    /// </summary>
    public partial class InsertLinesView : DXWindow
    {
        public InsertLinesView(IInsertLinesViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };
        }
    }
}
