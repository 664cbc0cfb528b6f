/*
 * Dialog window bound to the given view model that closes when the view model reports that its yes
 * command ran. No other command closes it here.
 */
using System;
using System.Windows;
using SellaVan.Common.ViewModel;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.Versioning
{
    /// <summary>
    /// Логика взаимодействия для VersioningDialogView.xaml
    /// </summary>
    public partial class VersioningDialogView : DXWindow
    {
        public VersioningDialogView(IVersioningDialogViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;

            EventHandler viewCloseHandler = (sender, e) => Close();
            viewModel.YesCommandExecuted += viewCloseHandler;
        }
    }
}
