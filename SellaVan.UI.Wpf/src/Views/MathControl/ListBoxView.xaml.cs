/*
 * Connects the window to its view model: the view model becomes the binding source for the
 * commands and grid, the window closes after OK runs, and the grid takes focus after an add.
 */
using System.Windows;
using SellaVan.Common.ViewModel;

namespace SellaVan.UI.Wpf.Views.MathControl
{
    /// <summary>
    /// Interaction logic for ListBoxView.xaml
    /// </summary>
    public partial class ListBoxView
    {
        /// <summary>
        /// Конструктор, принимающий ссылку  на ViewModel
        /// </summary>
        public ListBoxView(IListBoxViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;

            viewModel.OkCommandExecuted += (sender, e) => Close();
            viewModel.AddCommandExecuted += (sender, e) => gridView.Focus();
        }
    }
}
