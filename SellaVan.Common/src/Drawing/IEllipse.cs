/*
 * An ellipse shape given by a position and two radii.
 */
namespace SellaVan.Common.Drawing
{
    public interface IEllipse : IDrawingShape
    {
        double X { get; }
        double Y { get; }
        double RadiusX { get; }
        double RadiusY { get; }
    }
}
