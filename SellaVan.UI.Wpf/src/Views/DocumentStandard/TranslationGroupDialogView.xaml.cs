/*
 * Shows the translation group view model in a DevExpress window, sets it as the DataContext after
 * the XAML loads and closes the window whenever the view model raises OkCommandExecuted.
 */
using System.Windows;
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.DocumentStandard
{
    /// <summary>
    /// Логика взаимодействия для TranslationGroupDialogView.xaml
    /// </summary>
    public partial class TranslationGroupDialogView : DXWindow
    {
        public TranslationGroupDialogView(ITranslationGroupViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            viewModel.OkCommandExecuted += (sender, e) =>
            {
                Close();
            };
        }
    }
}
