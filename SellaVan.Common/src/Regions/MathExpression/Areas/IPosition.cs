/*
 * Describes a layout box in several forms: outer location, size and bounds, margins, a separate
 * set of inner bounds, location and size, and a read-only baseline.
 */
using System.Windows;

namespace SellaVan.Common.Regions.MathExpression.Areas
{
    /// <summary>
    /// Handlers get the sender together with the bounds before and after the change.
    /// </summary>
    public delegate void BoundsChangedHandler(IPosition sender, Rect oldBounds, Rect newBounds);

    public interface IPosition
    {
        Point Location { get; set; }
        Size Size { get; set; }

        Rect Bounds { get; set; }
        Thickness Margins { get; set; }

        Rect InnerBounds { get; }
        Point InnerLocation { get; set; }
        Size InnerSize { get; set; }
        double BaseLine { get; }

        event BoundsChangedHandler OnBoundsChanged;
    }
}
