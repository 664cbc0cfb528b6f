/*
 * Shows the default document standard view model in a DevExpress window that closes once the view
 * model raises OkCommandExecuted.
 */
using System.Windows;
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.DocumentStandard
{
    /// <summary>
    /// Логика взаимодействия для DefaultDocumentStandardDialogView.xaml
    /// </summary>
    public partial class DefaultDocumentStandardDialogView : DXWindow
    {
        public DefaultDocumentStandardDialogView(IDefaultDocumentStandardViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            viewModel.OkCommandExecuted += (sender, e) =>
            {
                Close();
            };
            // Must come after InitializeComponent, which creates the named child control that
            // receives the nested view model.
            documentStandardView.InitializeRemoveCommandExecuted(viewModel.DocumentStandardViewModel);
        }
    }
}
