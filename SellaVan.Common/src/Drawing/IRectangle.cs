/*
 * A rectangle shape given by two corner points.
 */
namespace SellaVan.Common.Drawing
{
    public interface IRectangle : IDrawingShape
    {
        double X1 { get; }
        double Y1 { get; }
        double X2 { get; }
        double Y2 { get; }
    }
}
