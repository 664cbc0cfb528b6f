/*
 * A composite undoable step that creates a drawing end marker, copies the canvas look onto it and
 * applies the canvas default style, then adds it to the canvas and makes it active.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Drawing
{
    class DrawingEndAction : MetaUserAction
    {
        private ICanvasSurface Canvas { get; set; }

        public DrawingEndAction(ICanvasSurface canvas)
        {
            this.Canvas = canvas;
        }

        protected override void BuildAlgorithm()
        {
            IDrawingEndRegion drawingEndRegion = FactoryLibrary.Factory<IRegionFactory>().DrawingEndRegion();

            // Look and style are set before AddRegionAction is built, so the region enters the
            // canvas already styled.
            Common.Utils.Look.LookHelper.CopyLook(Canvas.Look, drawingEndRegion.Look);
            Canvas.StyleManager.SetDefaultStyle(drawingEndRegion);

            BuildAction(new AddRegionAction(Canvas, drawingEndRegion));
            BuildAction(new SetActiveRegionAction(Canvas, drawingEndRegion));
        }

    }
}
