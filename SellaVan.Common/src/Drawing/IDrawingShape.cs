/*
 * Shared style for drawing shapes: each setting is a settable string paired with a read-only value
 * of a WPF or drawing type. For example, FillColor pairs with Fill, LineThickness with
 * StrokeThickness, and LineStyle with StrokeStyle.
 */
using System.Windows;
using System.Windows.Media;

namespace SellaVan.Common.Drawing
{
    public interface IDrawingShape
    {
        string FillColor { get; set; }
        Brush Fill { get; }

        string LineColor { get; set; }
        Brush Stroke { get; }

        string LineThickness { get; set; }
        double StrokeThickness { get; }

        string LineDash { get; set; }
        double[] StrokeDashArray { get; }

        string LineDotSep { get; set; }
        double StrokeDotSep { get; }

        string LineStyle { get; set; }
        Common.Drawing.LineStyle StrokeStyle { get; }
    }
}
