/*
 * Builds the composite undoable step that places a new math expression region on a canvas.
 * BuildAlgorithm creates the region through the region factory, applies the canvas default style
 * and copies the canvas look onto it. It then queues an add action followed by a position
 * snapshot, so the region is already on the canvas when its position is recorded.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Look;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.MoveAndResize;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression
{
    internal class CreateNewExpressionMetaAction : MetaUserAction
    {
        private ICanvasSurface Canvas { get; set; }

        /// <summary>
        /// Gives callers the region made by BuildAlgorithm; it stays null until that method has
        /// run.
        /// </summary>
        internal IMathExpressionRegion MathExpression { get; private set; }

        public CreateNewExpressionMetaAction(ICanvasSurface canvas)
        {
            Canvas = canvas;
        }

        protected override void BuildAlgorithm()
        {
            MathExpression = FactoryLibrary.Factory<IRegionFactory>().MathExpressionRegion();
            Canvas.StyleManager.SetDefaultStyle(MathExpression);
            LookHelper.CopyLook(Canvas.Look, MathExpression.Look);

            BuildAction(new AddRegionAction(Canvas, MathExpression));

            BuildAction(new StoreRegionsPositionsAction(Canvas, new[] { MathExpression }));
        }
    }
}
