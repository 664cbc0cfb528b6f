/*
 * Dialog window that takes its bindings from the given view model and closes itself once the view
 * model raises its OK-command event.
 */
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.MathControl
{
    /// <summary>
    /// Логика взаимодействия для TextBoxView.xaml
    /// </summary>
    public partial class TextBoxView : DXWindow
    {
        public TextBoxView(ITextBoxViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            viewModel.OkCommandExecuted += (sender, e) => Close();
        }
    }
}
