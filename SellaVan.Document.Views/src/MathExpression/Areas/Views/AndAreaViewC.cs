/*
 * Draws a small logical-and caret as a WPF Shape: the constructor sets side spacing and a thin,
 * black, round-capped stroke, then builds the geometry once and keeps it in a field that
 * DefiningGeometry returns whenever the shape is measured or rendered.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class AndAreaViewC : Shape
    {
        private Geometry geometry;

        public AndAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            Stroke = Brushes.Black;
            StrokeThickness = 1;
            StrokeStartLineCap = PenLineCap.Round;
            StrokeEndLineCap = PenLineCap.Round;

            this.geometry = CreateGeometry();
        }

        protected override Geometry DefiningGeometry
        {
            get { return this.geometry; }
        }

        private Geometry CreateGeometry()
        {
            var geometry = new PathGeometry
            {
                Figures = new PathFigureCollection
                {
                    new PathFigure
                    {
                        // Two stroked lines form an upward point, from (0.5, 7.5) up to the apex
                        // (4, 1) and down to (7.5, 7.5), filling an 8 by 8 box.
                        StartPoint = new Point(0.5, 7.5),
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment(new Point(4, 1), true),
                            new LineSegment(new Point(7.5, 7.5), true)
                        }
                    }
                }
            };

            return geometry;
        }
    }
}
