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
        public BlockContainerRegionView()
        {
            // A new block starts empty; its height is a number from the start, so that resizing
            // the block and inserting lines in it add to it.
            Height = 0;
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
