/*
 * Draws a single horizontal stroke as a WPF Shape. The geometry is built once in the constructor
 * and returned by DefiningGeometry on every layout and render pass.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class MinusAreaViewC : Shape
    {
        /// <summary>
        /// Assigned only in the constructor, so the shape always draws the same line.
        /// </summary>
        private System.Windows.Media.Geometry geometry;

        public MinusAreaViewC()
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
                        // One 7-unit stroke runs from x 0.5 to 7.5 at y 0.5, the same length as
                        // the other horizontal operator strokes.
                        StartPoint = new Point(0.5, 0.5),
                        Segments = new PathSegmentCollection()
                        {
                            new LineSegment(new Point(7.5, 0.5), true),
                        }
                    }
                }
            };

            return geom;
        }
    }
}
