/*
 * Draws an equals sign as a Shape whose two-bar geometry is built once in the constructor and
 * returned by DefiningGeometry.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class EqualToAreaViewC : Shape
    {
        private Geometry geometry;

        public EqualToAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            Stroke = Brushes.Black;
            // A thickness of 2 with round caps makes these bars bolder than the 1-unit strokes of
            // the and and assignment shapes.
            StrokeThickness = 2;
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
                        // Two separate figures, one per bar, each running from x 1 to x 7.5, at y
                        // 1 and y 4, leaving a 3-unit gap between the bar centres.
                        StartPoint = new Point(1, 1),
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment(new Point(7.5, 1), true)
                        }
                    },
                    new PathFigure
                    {
                        StartPoint = new Point(1, 4),
                        Segments = new PathSegmentCollection
                        {
                            new LineSegment(new Point(7.5, 4), true)
                        }
                    }
                }
            };
            return geometry;
        }
    }
}
