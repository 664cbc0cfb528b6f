using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions.Block
{
    /// <summary>
    /// The view of a block: a header with its title (and lock time) above the block's contents,
    /// as wide as the canvas that holds it (a block is not moved sideways).
    /// </summary>
    public partial class BlockRegionView : UserControl
    {
        public BlockRegionView()
        {
            InitializeComponent();
        }
    }
}
