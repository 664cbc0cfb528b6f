/*
 * Draws a left-pointing chevron in a Path hosted by a UserControl, from a StreamGeometry that is
 * built and frozen once in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class LessThanAreaViewC : UserControl
    {
        public LessThanAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            StreamGeometry geom = new StreamGeometry();

            using (StreamGeometryContext streamGeometryContext = geom.Open())
            {
                // One open figure runs from the top-right (8, 0.5) to the tip at (1, 4) and back
                // to (8, 7.5), mirroring the greater-than chevron.
                streamGeometryContext.BeginFigure(new Point(8, 0.5), false, false);
                streamGeometryContext.LineTo(new Point(1, 4), true, true);
                streamGeometryContext.LineTo(new Point(8, 7.5), true, true);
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
