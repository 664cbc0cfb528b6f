using SellaVan.Common.Actions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Block
{
    /// <summary>
    /// Represents action which can collapse an expanded block or expand a collapsed one.
    /// A collapsed block takes only its header's room, so the regions below it move up or down
    /// by the height of its contents.
    /// </summary>
    public class BlockToggleAction : IUndoableAction
    {
        /// <summary>
        /// Gets or sets the block.
        /// </summary>
        /// <value>The block.</value>
        private IBlockRegion Block { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockToggleAction"/> class.
        /// </summary>
        /// <param name="block">The block to collapse or expand.</param>
        public BlockToggleAction(IBlockRegion block)
        {
            this.Block = block;
        }

        #region IUndoableAction Members

        /// <summary>
        /// Perform action.
        /// </summary>
        public void Do()
        {
            this.Block.Collapsed = !this.Block.Collapsed;
            var height = this.Block.BlockContainer.Content.Height;
            ContainerManagerUtils.ExpandContainer(this.Block, 0, this.Block.Collapsed ? -height : height);
        }

        /// <summary>
        /// Perform un-action.
        /// </summary>
        public void Undo()
        {
            this.Do();
        }

        /// <summary>
        /// Perform re-action.
        /// </summary>
        public void Redo()
        {
            this.Do();
        }

        #endregion
    }
}
