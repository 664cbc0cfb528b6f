/*
 * Dialog window bound to the given view model that closes after its OK, insert or delete command
 * has run.
 */
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.Matrice
{
    /// <summary>
    /// Логика взаимодействия для InsertArrayView.xaml
    /// </summary>
    public partial class InsertArrayView : DXWindow
    {
        public InsertArrayView(IArrayViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            // One shared handler is attached to all three events, so each of these outcomes ends
            // the dialog in the same way.
            var closeEventHandler = new System.EventHandler((sender, e) => Close());
            viewModel.OkCommandExecuted += closeEventHandler;
            viewModel.InsertCommandExecuted += closeEventHandler;
            viewModel.DeleteCommandExecuted += closeEventHandler;
        }
    }
}
