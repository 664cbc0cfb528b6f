/*
 * Dialog window that binds to the given view model and closes itself once the view model raises
 * its OK-command event.
 */
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.Zoom
{
    /// <summary>
    /// Логика взаимодействия для ZoomView.xaml
    /// </summary>
    public partial class ZoomView : DXWindow
    {
        public ZoomView(IZoomViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            viewModel.OkCommandExecuted += (sender, e) => Close();
        }
    }
}
