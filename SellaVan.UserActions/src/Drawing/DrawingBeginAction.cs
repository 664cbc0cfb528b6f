/*
 * A composite undoable step that begins a drawing. It creates a drawing begin marker wrapping a
 * new math expression region, gives it the canvas look and default style, and adds it. It then
 * opens blank space starting at the marker's top and moves the cross cursor down into that space.
 * Next it adds a drawing end marker through DrawingEndAction, and finally makes the begin marker
 * active again.
 */
using System.Windows;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.InsertDeleteLines;
using SellaVan.UserActions.Actions.MoveAndResize;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Drawing
{
    class DrawingBeginAction : MetaUserAction
    {
        private ICanvasSurface Canvas { get; set; }

        public DrawingBeginAction(ICanvasSurface canvas)
        {
            this.Canvas = canvas;
        }

        protected override void BuildAlgorithm()
        {
            IDrawingBeginRegion drawingBeginRegion = Common.Utils.FactoryLibrary.Factory<IRegionFactory>().DrawingBeginRegion(Common.Utils.FactoryLibrary.Factory<IRegionFactory>().MathExpressionRegion());
            Common.Utils.Look.LookHelper.CopyLook(Canvas.Look, drawingBeginRegion.Look);
            Canvas.StyleManager.SetDefaultStyle(drawingBeginRegion);
            BuildAction(new AddRegionAction(Canvas, drawingBeginRegion));
            PrepareToInsertDrawingEnd(drawingBeginRegion);
            BuildAction(new DrawingEndAction(Canvas));
            BuildAction(new SetActiveRegionAction(Canvas, drawingBeginRegion));
        }

        private void PrepareToInsertDrawingEnd(IRegion region)
        {
            // Forces a layout pass so the bounds read next reflect the new content's measured
            // size.
            region.Content.UpdateLayout();
            Rect bounds = ContainerManagerUtils.GetBounds(region);
            // The inserted height is five marker heights starting at the marker's top. For a
            // marker 20 high at top 100, 100 points are inserted from 100, and the cursor goes to
            // (left, 180).
            double insertPoints = bounds.Height * 4;
            BuildAction(new InsertLinesMetaAction(region.Parent, bounds.Top, insertPoints + bounds.Height));
            BuildAction(new StoreRegionsPositionsAction(Canvas, new[] { Canvas.CrossCursor }));
            // SetLocation runs immediately while building rather than as a built step, and sits
            // between two position-store steps for the cursor.
            ContainerManagerUtils.SetLocation(Canvas.CrossCursor, new Point(bounds.Left, bounds.Top + insertPoints));
            BuildAction(new StoreRegionsPositionsAction(Canvas, new[] { Canvas.CrossCursor }));
        }
    }
}
