/*
 * Shows the hyperlink dialog with the given view model as its data context, and closes the window
 * whenever that view model reports an executed link command.
 */
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Editors;
using SellaVan.Common.ViewModel;

namespace SellaVan.UI.Wpf.Views.Hyperlink
{
    public partial class HyperlinkView : DevExpress.Xpf.Core.DXWindow
    {
        public HyperlinkView(IHyperlinkViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            viewModel.LinkCommandExecuted += (sender, e) => this.Close();
        }
    }
}
