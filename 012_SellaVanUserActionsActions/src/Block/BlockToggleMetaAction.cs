using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Block
{
    /// <summary>
    /// Represents meta action which can collapse an expanded block or expand a collapsed one.
    /// </summary>
    public class BlockToggleMetaAction : MetaUserAction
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
        /// Initializes a new instance of the <see cref="BlockToggleMetaAction"/> class.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="block">The block.</param>
        public BlockToggleMetaAction(ICanvasSurface canvas, IBlockRegion block)
        {
            this.Canvas = canvas;
            this.Block = block;
        }

        /// <summary>
        /// Builds algorithm.
        /// </summary>
        protected override void BuildAlgorithm()
        {
            this.BuildAction<BlockToggleAction>(new BlockToggleAction(this.Block));

            this.BuildAction<SetActiveRegionAction>(new SetActiveRegionAction(this.Canvas, this.Block));
        }
    }
}
