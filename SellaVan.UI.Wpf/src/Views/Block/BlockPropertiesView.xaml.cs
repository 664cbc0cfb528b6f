/*
 * Block properties dialog whose data comes from the given view model; it closes itself once the
 * view model raises OkCommandExecuted.
 */
using System.Windows;
using DevExpress.Xpf.Core;
using SellaVan.Common.ViewModel;

namespace SellaVan.UI.Wpf.Views.Block
{
    /// <summary>
    /// Interaction logic for BlockPropertiesView.xaml
    /// </summary>
    public partial class BlockPropertiesView : DXWindow
    {
        public BlockPropertiesView(IBlockPropertiesViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;

            viewModel.OkCommandExecuted += (sender, e) => { this.Close(); };           
        }
    }
}
