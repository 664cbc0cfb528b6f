/*
 * Window driven by its view model: when the OK command runs, the window closes, and when the add
 * command runs, keyboard focus moves back to the grid.
 */
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.MathControl
{
    /// <summary>
    /// Логика взаимодействия для RadioButtonGroupView.xaml
    /// </summary>
    public partial class RadioButtonGroupView : DXWindow
    {
        public RadioButtonGroupView(IRadioButtonGroupViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            viewModel.OkCommandExecuted += (sender, e) => Close();
            viewModel.AddCommandExecuted += (sender, e) => gridView.Focus();
        }
    }
}
