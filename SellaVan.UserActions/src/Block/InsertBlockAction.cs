using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.InsertDeleteLines;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Block
{
    /// <summary>
    /// Input block to canvas.
    /// </summary>
    public class InsertBlockAction : MetaUserAction
    {
        /// <summary>
        /// Contains block for add
        /// </summary>
        private IBlockRegion block;

        /// <summary>
        /// Gets or sets canvas.
        /// </summary>
        private ICanvasSurface Canvas { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InsertBlockAction"/> class.
        /// </summary>
        /// <param name="canvas">The canvas.</param>
        public InsertBlockAction(ICanvasSurface canvas)
        {
            this.Canvas = canvas;
        }

        /// <summary>
        /// Builds algorithm.
        /// </summary>
        protected override void BuildAlgorithm()
        {
            this.block = FactoryLibrary.Factory<IRegionFactory>().BlockRegion();
            this.Canvas.StyleManager.SetDefaultStyle(this.block);
            this.BuildAction<AddRegionAction>(new AddRegionAction(this.Canvas, this.block));

            this.block.Content.UpdateLayout();
            var blockBounds = ContainerManagerUtils.GetBounds(this.block);

            this.BuildAction<InsertLinesMetaAction>(new InsertLinesMetaAction(
                this.block.Parent,
                blockBounds.Top,
                blockBounds.Height));

            this.BuildAction<SetActiveRegionAction>(new SetActiveRegionAction(this.Canvas, this.block));
        }
    }
}
