/*
 * Draws a fixed glyph of two parallel horizontal strokes as a WPF Shape. The constructor sets
 * margin, stroke and round caps, then builds the geometry once. DefiningGeometry hands that same
 * object back every time WPF measures or renders the shape, so the glyph never changes after
 * construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class EvaluationSignAreaViewC : Shape
    {
        private readonly Geometry geometry;
        public EvaluationSignAreaViewC()
        {
            Margin = new Thickness(2, 0, 2, 0);
            Focusable = false;

            Stroke = Brushes.Black;
            // This stroke is thinner than the 1-unit stroke most of the sibling line glyphs use,
            // so these two lines look lighter.
            StrokeThickness = 0.7;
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
                        // Both strokes run 7 units, from x 0.5 to 7.5, at y 0.5 and y 3.5, so they
                        // sit 3 units apart.
                        StartPoint = new Point(0.5, 0.5),
                        Segments = new PathSegmentCollection()
                        {
                            new LineSegment(new Point(7.5, 0.5), true),
                        }
                    },
                    new PathFigure()
                    {
                        StartPoint = new Point(0.5, 3.5),
                        Segments = new PathSegmentCollection()
                        {
                            new LineSegment(new Point(7.5, 3.5), true),
                        }
                    },
                }
            };

            return geom;

        }


    }
}
