/*
 * An arc shape given by its two radii, start and end points, rotation angle, sweep direction and
 * large-arc flag.
 */
namespace SellaVan.Common.Drawing
{
    public interface IArc : IDrawingShape
    {
        double RadiusX { get; }
        double RadiusY { get; }
        double StartX { get; }
        double StartY { get; }
        double EndX { get; }
        double EndY { get; }
        double RotationAngle { get; }
        bool IsClockwise { get; }
        bool IsLargeArc { get; }
    }
}
