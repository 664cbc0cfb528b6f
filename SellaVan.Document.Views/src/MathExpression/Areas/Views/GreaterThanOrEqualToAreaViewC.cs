/*
 * Draws the same right-pointing chevron as the greater-than glyph with a horizontal bar beneath
 * it. Both parts live in one frozen StreamGeometry, shown through a Path inside a UserControl.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class GreaterThanOrEqualToAreaViewC : UserControl
    {
        public GreaterThanOrEqualToAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            StreamGeometry geom = new StreamGeometry();

            using (StreamGeometryContext streamGeometryContext = geom.Open())
            {
                streamGeometryContext.BeginFigure(new Point(0.5, 0.5), false, false);
                streamGeometryContext.LineTo(new Point(7.5, 4), true, true);
                streamGeometryContext.LineTo(new Point(0.5, 7.5), true, true);

                // BeginFigure starts a new figure, so the bar at y 9.5 is not joined to the
                // chevron. It leaves a 2-unit gap under the chevron's lower end at y 7.5 and spans
                // the same width, x 0.5 to 7.5.
                streamGeometryContext.BeginFigure(new Point(0.5, 9.5), false, false);
                streamGeometryContext.LineTo(new Point(7.5, 9.5), true, true);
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
