/*
 * Lock dialog wired to its view model. It closes when the OK command reports completion and moves
 * focus to the confirmation box on a confirmation error. Every change of the password box's text
 * goes to CheckEnabledPasswordConfirm from code-behind, since PasswordBox does not expose its
 * password for binding.
 */
using System.Windows;
using System.Windows.Controls;

using SellaVan.Common.Permissions;
using SellaVan.Common.ViewModel;
using SellaVan.UI.Wpf.Utils;
using DevExpress.Xpf.Core;

namespace SellaVan.UI.Wpf.Views.Block
{
    /// <summary>
    /// Interaction logic for BlockLockView.xaml
    /// </summary>
    public partial class BlockLockView : DXWindow
    {
        public BlockLockView(IBlockLockViewModel viewModel)            
        {
            InitializeComponent();
            this.DataContext = viewModel;
            
            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };
            viewModel.ErrorPasswordConfirm += (sender, e) => { textPasswordConfirm.Focus(); };
            this.textPassword.PasswordChanged += (sender, e) => { viewModel.CheckEnabledPasswordConfirm(((PasswordBox)sender).Password); };
        }
    }
}
