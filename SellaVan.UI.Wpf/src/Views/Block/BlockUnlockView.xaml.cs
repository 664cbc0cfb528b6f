/*
 * Unlock dialog bound to its view model. It closes when the OK command reports completion, returns
 * focus to the password box when the view model reports a wrong password, and clears the error on
 * every edit.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using SellaVan.UI.Wpf.Utils;
using SellaVan.Common.Permissions;
using SellaVan.Common.ViewModel;

namespace SellaVan.UI.Wpf.Views.Block
{
    /// <summary>
    /// Interaction logic for BlockUnlockView.xaml
    /// </summary>
    public partial class BlockUnlockView : DXWindow
    {
        public BlockUnlockView(IBlockUnlockViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;

            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };
            viewModel.ErrorPassword += (sender, e) => { textPassword.Focus(); };
            this.textPassword.PasswordChanged += (sender, e) => { viewModel.ClearError(); };
        }
    }
}
