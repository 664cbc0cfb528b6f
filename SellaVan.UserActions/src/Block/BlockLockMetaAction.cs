using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Block
{
    /// <summary>
    /// Represents meta action which can lock a block for making it inaccessible for modification.
    /// </summary>
    public class BlockLockMetaAction : MetaUserAction
    {
        /// <summary>
        /// Gets or sets the canvas.
        /// </summary>
        private ICanvasSurface Canvas { get; set; }

        /// <summary>
        /// Gets or sets the block.
        /// </summary>
        /// <value>The block.</value>
        private IBlockRegion Block { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        private string Password { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to collapse block.
        /// </summary>
        /// <value><c>true</c> if collapse block; otherwise, <c>false</c>.</value>
        private bool CollapseBlock { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether allow to expand.
        /// </summary>
        /// <value><c>true</c> if allow be expand; otherwise, <c>false</c>.</value>
        private bool AllowExpand { get; set; }

        /// <summary>
        /// Gets or sets show time stamp.
        /// </summary>
        /// <value>The show time stamp.</value>
        private bool ShowTimeStamp { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockLockMetaAction"/> class.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="block">The block.</param>
        /// <param name="password">The password.</param>
        /// <param name="collapseBlock">if set to <c>true</c> [collapse block].</param>
        /// <param name="allowExpand">if set to <c>true</c> [allow be expand].</param>
        /// <param name="showTimeStamp">if set to <c>true</c> [show time stamp].</param>
        public BlockLockMetaAction(ICanvasSurface canvas, IBlockRegion block, string password, bool collapseBlock, bool allowExpand, bool showTimeStamp)
        {
            this.Canvas = canvas;
            this.Block = block;
            this.Password = password;
            this.CollapseBlock = collapseBlock;
            this.AllowExpand = allowExpand;
            this.ShowTimeStamp = showTimeStamp;
        }

        /// <summary>
        /// Builds algorithm.
        /// </summary>
        protected override void BuildAlgorithm()
        {
            this.BuildAction<BlockLockAction>(new BlockLockAction(this.Block, this.Password, this.AllowExpand, this.ShowTimeStamp));

            if (this.CollapseBlock && !this.Block.Collapsed)
            {
                this.BuildAction<BlockToggleAction>(new BlockToggleAction(this.Block));
            }

            this.BuildAction<SetActiveRegionAction>(new SetActiveRegionAction(this.Canvas, this.Block));
        }
    }
}
