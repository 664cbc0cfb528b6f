/*
 * A line segment between two points, with string settings for the arrowhead and the arrow scale at
 * each end.
 */
namespace SellaVan.Common.Drawing
{
    public interface ILine : IDrawingShape
    {
        double X1 { get; }
        double Y1 { get; }
        double X2 { get; }
        double Y2 { get; }
        string ArrowheadStart { get; set; }
        string ArrowheadEnd { get; set; }
        string ArrowStartScale { get; set; }
        string ArrowEndScale { get; set; }
    }
}
