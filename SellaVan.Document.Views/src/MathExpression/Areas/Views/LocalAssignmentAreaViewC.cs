/*
 * Draws a left-pointing arrow as a WPF Shape. The constructor sets margin, stroke and round caps
 * and builds the geometry once, and DefiningGeometry returns that same object on every layout and
 * render pass.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class LocalAssignmentAreaViewC : Shape
    {
        private readonly Geometry geometry;
        public LocalAssignmentAreaViewC()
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

        private static Geometry CreateGeometry()
        {
            PathGeometry geom = new PathGeometry()
            {
                Figures = new PathFigureCollection()
                {
                    new PathFigure()
                    {
                        // The shaft runs from (0.5, 4) to (11.5, 4). The second figure draws the
                        // arrowhead from (4, 0.5) to the tip at (0.5, 4), which is the shaft's own
                        // start, and on to (4, 7.5), so head and shaft meet at one point.
                        StartPoint = new Point(0.5, 4),
                        Segments = new PathSegmentCollection()
                        {
                            new LineSegment(new Point(11.5, 4), true),
                        }
                    },
                    new PathFigure()
                    {
                        StartPoint = new Point(4, 0.5),
                        Segments = new PathSegmentCollection()
                        {
                            new LineSegment(new Point(0.5, 4), true),
                            new LineSegment(new Point(4, 7.5), true),
                        }
                    },// end of second path figure
                }
            };

            return geom;
        }


    }
}
