using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Block
{
    /// <summary>
    /// Represents meta action which can unlock a locked block.
    /// </summary>
    public class BlockUnlockMetaAction : MetaUserAction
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
        /// Gets or sets a value indicating whether to expand block.
        /// </summary>
        /// <value><c>true</c> if expand block; otherwise, <c>false</c>.</value>
        private bool ExpandBlock { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockUnlockMetaAction"/> class.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="block">The block.</param>
        /// <param name="password">The password.</param>
        /// <param name="expandBlock">if set to <c>true</c> [expand block].</param>
        public BlockUnlockMetaAction(ICanvasSurface canvas, IBlockRegion block, string password, bool expandBlock)
        {
            this.Canvas = canvas;
            this.Block = block;
            this.Password = password;
            this.ExpandBlock = expandBlock;
        }

        /// <summary>
        /// Builds algorithm.
        /// </summary>
        protected override void BuildAlgorithm()
        {
            this.BuildAction<BlockUnlockAction>(new BlockUnlockAction(this.Block, this.Password));

            if (this.ExpandBlock && this.Block.Collapsed)
            {
                this.BuildAction<BlockToggleAction>(new BlockToggleAction(this.Block));
            }

            this.BuildAction<SetActiveRegionAction>(new SetActiveRegionAction(this.Canvas, this.Block));
        }
    }
}
