/*
 * Draws an assignment sign as a Shape: two stacked dots followed by two horizontal bars, built
 * once by the static CreateGeometry and returned from DefiningGeometry.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class AssignmentAreaViewC : Shape
    {
        private readonly Geometry geometry;

        public AssignmentAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            Stroke = Brushes.Black;
            StrokeThickness = 1;
            StrokeStartLineCap = PenLineCap.Round;
            StrokeEndLineCap = PenLineCap.Round;

            geometry = CreateGeometry();
        }

        protected override Geometry DefiningGeometry
        {
            get { return this.geometry; }
        }

        private static Geometry CreateGeometry()
        {
            // The dots are circles of radius 0.5 at x 1, y 1 and y 7; the bars run from x 4 to x
            // 11 at y 2.5 and y 5.5, so they sit between the dots vertically.
            var geometry = new GeometryGroup
            {
                Children =
                {
                    new EllipseGeometry(new Point(1, 1), 0.5, 0.5),
                    new EllipseGeometry(new Point(1, 7), 0.5, 0.5),
                    new LineGeometry(new Point(4, 2.5), new Point(11, 2.5)),
                    new LineGeometry(new Point(4, 5.5), new Point(11, 5.5))
                }
            };

            return geometry;
        }
    }
}
