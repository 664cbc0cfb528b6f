/*
 * Creates drawings and their shapes from coordinates. Lines and rectangles take two points, and
 * ellipses take a position and two radii. Arcs take the full arc-segment parameters, and text
 * takes a position.
 */
using SellaVan.Common.Factories;

namespace SellaVan.Common.Drawing
{
    public interface IDrawingFactory : IFactory
    {
        IDrawing Drawing();
        ILine Line(double x1, double y1, double x2, double y2);
        IRectangle Rectangle(double x1, double y1, double x2, double y2);
        IEllipse Ellipse(double x, double y, double radiusX, double radiusY);
        IArc Arc(double radiusX, double radiusY, double startX, double startY, double endX, double endY, double rotationAngle, bool isClockwise, bool isLargeArc);
        IText Text(string text, double x, double y);
    }
}
