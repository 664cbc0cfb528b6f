/*
 * Draws a logical-not hook as a WPF Shape: a top bar with a short drop at its right end. The
 * geometry is built once in the constructor and returned by DefiningGeometry.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class NotAreaViewC : Shape
    {
        private readonly Geometry geometry;
        public NotAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            Stroke = Brushes.Black;
            StrokeThickness = 1;
            StrokeStartLineCap = PenLineCap.Round;
            StrokeEndLineCap = PenLineCap.Round;

            geometry = CreateGeometry();
        }

        protected override Geometry DefiningGeometry => geometry;

        private Geometry CreateGeometry()
        {
            PathGeometry geom = new PathGeometry()
            {
                Figures = new PathFigureCollection()
                {
                    new PathFigure()
                    {
                        // One open figure: the bar runs 8 units from (0.5, 0.5) to (8.5, 0.5),
                        // then the stroke turns down 3 units to (8.5, 3.5). The round caps soften
                        // both free ends.
                        StartPoint = new Point(0.5, 0.5),
                        Segments = new PathSegmentCollection()
                        {
                            new LineSegment(new Point(8.5, 0.5), true),
                            new LineSegment(new Point(8.5, 3.5), true),
                        }
                    },
                }
            };

            return geom;
        }


    }
}
