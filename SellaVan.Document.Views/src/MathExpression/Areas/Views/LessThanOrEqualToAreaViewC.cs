/*
 * Draws a left-pointing chevron with a horizontal bar beneath it. Both parts are in one
 * StreamGeometry, frozen in the constructor and shown through a Path inside a UserControl.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class LessThanOrEqualToAreaViewC : UserControl
    {
        public LessThanOrEqualToAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            StreamGeometry geom = new StreamGeometry();

            using (StreamGeometryContext streamGeometryContext = geom.Open())
            {
                streamGeometryContext.BeginFigure(new Point(8, 0.5), false, false);
                streamGeometryContext.LineTo(new Point(1, 4), true, true);
                streamGeometryContext.LineTo(new Point(8, 7.5), true, true);

                // This is a separate figure, not joined to the chevron. The bar at y 9.5 leaves a
                // 2-unit gap below the chevron and starts at x 0.5, half a unit further left than
                // the chevron's tip at x 1.
                streamGeometryContext.BeginFigure(new Point(0.5, 9.5), false, false);
                streamGeometryContext.LineTo(new Point(8, 9.5), true, true);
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
