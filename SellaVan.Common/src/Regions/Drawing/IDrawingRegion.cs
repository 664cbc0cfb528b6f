/*
 * A region that holds a named drawing, read through Drawing and replaced only through SetDrawing.
 * It also keeps a unit type, viewport, width, height and grid visibility. It takes part in
 * calculation and error highlighting.
 */
using SellaVan.Common.Calculator;
using SellaVan.Common.Drawing;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.Messages;

namespace SellaVan.Common.Regions.Drawing
{
    public interface IDrawingRegion : IRegion, IRegionModel, ICalculationIsNecessary, IErrorHighlighting
    {
        string Name { get; set; }
        IDrawing Drawing { get; }

        void SetDrawing(IDrawing drawing);

        DrawingUnitType UnitType { get; set; }
        IDrawingViewport Viewport { get; set; }

        double Width { get; set; }
        double Height { get; set; }

        bool IsGridVisible { get; set; }
    }
}
