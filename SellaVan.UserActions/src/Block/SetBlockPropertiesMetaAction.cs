using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Block
{
    /// <summary>
    /// Represents meta which can set a block properties.
    /// </summary>
    public class SetBlockPropertiesMetaAction : MetaUserAction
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
        /// Gets or sets the title.
        /// </summary>
        /// <value>The title.</value>
        private string Title { get; set; }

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
        /// Initializes a new instance of the <see cref="SetBlockPropertiesMetaAction"/> class.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        /// <param name="block">The block.</param>
        /// <param name="blockName">Name of the block.</param>
        /// <param name="allowExpand">if set to <c>true</c> [allow be expand].</param>
        /// <param name="showTimeStamp">if set to <c>true</c> [show time stamp].</param>
        public SetBlockPropertiesMetaAction(ICanvasSurface canvas, IBlockRegion block, string blockName, bool allowExpand, bool showTimeStamp)
        {
            this.Canvas = canvas;
            this.Block = block;
            this.Title = blockName;
            this.AllowExpand = allowExpand;
            this.ShowTimeStamp = showTimeStamp;
        }

        /// <summary>
        /// Builds the algorithm.
        /// </summary>
        protected override void BuildAlgorithm()
        {
            this.BuildAction<SetBlockPropertiesAction>(new SetBlockPropertiesAction(this.Block, this.Title, this.AllowExpand, this.ShowTimeStamp));

            this.BuildAction<SetActiveRegionAction>(new SetActiveRegionAction(this.Canvas, this.Block));
        }
    }
}
