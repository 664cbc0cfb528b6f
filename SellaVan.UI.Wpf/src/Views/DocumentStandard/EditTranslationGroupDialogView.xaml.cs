/*
 * Shows the edit translation group view model in a DevExpress window by setting it as the
 * DataContext after the XAML loads; no close handler is attached here.
 */
using System.Windows;
using System.Windows.Controls;
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.DocumentStandard
{
    /// <summary>
    /// Логика взаимодействия для EditTranslationGroupDialogView.xaml
    /// </summary>
    public partial class EditTranslationGroupDialogView : DXWindow
    {
        public EditTranslationGroupDialogView(IEditTranslationGroupViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
