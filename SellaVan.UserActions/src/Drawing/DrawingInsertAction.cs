/*
 * A composite undoable step that inserts a drawing region. The region is created, given the canvas
 * default style, and configured with the name, unit type, viewport and grid visibility passed to
 * the constructor. Only then is it added and made active. Last, a recalculation of the document is
 * raised, so the calculation sees the region once it is already in the document.
 */
using System.Windows;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.Drawing
{
    class DrawingInsertAction : MetaUserAction
    {
        private ICanvasSurface Canvas { get; set; }
        private string Name { get; set; }
        private DrawingUnitType UnitType { get; set; }
        private Rect ViewPortRect { get; set; }
        private bool IsGridVisible { get; set; }

        public DrawingInsertAction(ICanvasSurface canvas, string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible)
        {
            this.Canvas = canvas;
            this.Name = name;
            this.UnitType = unitType;
            this.ViewPortRect = viewPortRect;
            this.IsGridVisible = isGridVisible;
        }

        protected override void BuildAlgorithm()
        {
            IDrawingRegion drawingRegion = FactoryLibrary.Factory<IRegionFactory>().DrawingRegion();
            Canvas.StyleManager.SetDefaultStyle(drawingRegion);
            drawingRegion.Name = Name;
            drawingRegion.UnitType = UnitType;
            // The viewport is built by the viewport factory from the rectangle, not taken as an
            // object.
            drawingRegion.Viewport = Common.Utils.FactoryLibrary.Factory<IDrawingViewportFactory>().Viewport(ViewPortRect);
            drawingRegion.IsGridVisible = IsGridVisible;

            BuildAction(new AddRegionAction(Canvas, drawingRegion));
            BuildAction(new SetActiveRegionAction(Canvas, drawingRegion));

            //Trigger the Model to restart calculation
            BuildAction(new RaiseCalculateAction(Canvas.Document.Calculation));
        }

    }
}
