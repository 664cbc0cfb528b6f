/*
 * Draws three dots in a row as one stretched Path set as the content of a UserControl, with no
 * other behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class DotsAreaViewC : UserControl
    {
        public DotsAreaViewC()
        {
            Margin = new Thickness(2, 2, 2, 2);
            Focusable = false;
            StreamGeometry dotsCurveGeometry = new StreamGeometry();
            using (StreamGeometryContext dotsCurveGeometryContext = dotsCurveGeometry.Open())
            {
                // Each dot is a zero-length stroked figure; with round caps and a stroke thickness
                // of 2, each one renders as a round dot 2 across. Figures at x 1, 5 and 9 on y 8
                // space the dots 4 units apart.
                dotsCurveGeometryContext.BeginFigure(new Point(1, 8), false, false);
                dotsCurveGeometryContext.LineTo(new Point(1, 8), true, true);

                dotsCurveGeometryContext.BeginFigure(new Point(5, 8), false, false);
                dotsCurveGeometryContext.LineTo(new Point(5, 8), true, true);

                dotsCurveGeometryContext.BeginFigure(new Point(9, 8), false, false);
                dotsCurveGeometryContext.LineTo(new Point(9, 8), true, true);
            }
            // Freezing makes the geometry unmodifiable, so WPF need not track changes to it.
            dotsCurveGeometry.Freeze();
            var dotsPath = new Path
                {
                    Stroke = Brushes.Black,
                    StrokeThickness = 2,
                    StrokeStartLineCap = PenLineCap.Round,
                    StrokeEndLineCap = PenLineCap.Round,
                    Stretch = Stretch.Fill,
                    Data = dotsCurveGeometry
                };
            this.Content = dotsPath;
        }
    }
}
