/*
 * Shows a glyph of three stacked horizontal strokes. The constructor builds a frozen
 * StreamGeometry and displays it through a Path set as the UserControl's content, and nothing is
 * updated afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class GlobalAssignmentAreaViewC : UserControl
    {
        public GlobalAssignmentAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            StreamGeometry geom = new StreamGeometry();

            using (StreamGeometryContext streamGeometryContext = geom.Open())
            {
                // Each BeginFigure with isFilled and isClosed both false starts an open stroke.
                // The three lines at y 0.5, 2.5 and 4.5 are each 7 units long and 2 units apart.
                streamGeometryContext.BeginFigure(new Point(0.5, 0.5), false, false);
                streamGeometryContext.LineTo(new Point(7.5, 0.5), true, true);

                streamGeometryContext.BeginFigure(new Point(0.5, 2.5), false, false);
                streamGeometryContext.LineTo(new Point(7.5, 2.5), true, true);

                streamGeometryContext.BeginFigure(new Point(0.5, 4.5), false, false);
                streamGeometryContext.LineTo(new Point(7.5, 4.5), true, true);

            }
            // Frozen so the finished geometry becomes read-only.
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
