/*
 * Draws a right-pointing chevron in a Path hosted by a UserControl, from a StreamGeometry that is
 * built and frozen once in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class GreaterThanAreaViewC : UserControl
    {
        public GreaterThanAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            StreamGeometry geom = new StreamGeometry();

            using (StreamGeometryContext streamGeometryContext = geom.Open())
            {
                // A single open figure runs from the top-left (0.5, 0.5) to the tip at (7.5, 4)
                // and back to the bottom-left (0.5, 7.5), so the point sits at mid-height on the
                // right.
                streamGeometryContext.BeginFigure(new Point(0.5, 0.5), false, false);
                streamGeometryContext.LineTo(new Point(7.5, 4), true, true);
                streamGeometryContext.LineTo(new Point(0.5, 7.5), true, true);

            }
            geom.Freeze();

            Path p = new Path()
            {
                Stroke = Brushes.Black,
                StrokeThickness = 1,
                StrokeStartLineCap = PenLineCap.Round,
                StrokeEndLineCap = PenLineCap.Round,
                Data = geom
            };

            Content = p;
        }

    }
}
