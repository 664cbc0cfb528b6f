using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions.Block
{
    /// <summary>
    /// The view of a block: a header with its title (and lock time) above the block's contents.
    /// </summary>
    public partial class BlockRegionView : UserControl
    {
        public BlockRegionView()
        {
            InitializeComponent();
        }
    }
}
