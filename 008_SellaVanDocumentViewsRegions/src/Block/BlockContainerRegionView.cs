using System.Windows.Controls;
using System.Windows.Media;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Interfaces;

namespace SellaVan.Document.Views.Regions.Block
{
    /// <summary>
    /// The inside of a block: a canvas holding the views of the block's regions; its height is
    /// the height of the block.
    /// </summary>
    public class BlockContainerRegionView : Canvas, IRegionView
    {
        private const double DefaultHeight = 100;

        public BlockContainerRegionView()
        {
            Height = DefaultHeight;
            Background = Brushes.Transparent;
            ClipToBounds = true;
        }

        public IRegion Region { get; private set; }

        public void Initialize(IRegion region)
        {
            Region = region;
        }
    }
}
