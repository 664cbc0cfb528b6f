/*
 * Draws an equals sign struck through by a slash, as one StreamGeometry frozen in the constructor
 * and shown through a Path inside a UserControl.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class NotEqualToAreaViewC : UserControl
    {
        public NotEqualToAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            StreamGeometry geom = new StreamGeometry();

            using (StreamGeometryContext streamGeometryContext = geom.Open())
            {
                // The two bars sit at y 3 and y 6, 3 units apart, and each is 7 units long.
                streamGeometryContext.BeginFigure(new Point(0.5, 3), false, false);
                streamGeometryContext.LineTo(new Point(7.5, 3), true, true);

                streamGeometryContext.BeginFigure(new Point(0.5, 6), false, false);
                streamGeometryContext.LineTo(new Point(7.5, 6), true, true);

                // The slash runs down-left from (6.5, 0.5) to (1.5, 8.5), so it crosses both bars
                // and reaches past them above and below.
                streamGeometryContext.BeginFigure(new Point(6.5, 0.5), false, false);
                streamGeometryContext.LineTo(new Point(1.5, 8.5), true, true);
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
