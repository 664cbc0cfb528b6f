/*
 * Draws a multiplication dot: a Decorator whose only child is a Path outlining a 1-by-1 ellipse.
 * The 2-unit stroke covers the whole small circle, so it renders as a solid dot.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Rect = System.Windows.Rect;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public sealed class MultiplyAreaViewC : Decorator
    {
        public MultiplyAreaViewC()
        {
            Margin = new System.Windows.Thickness(2, 0, 2, 0);
            Focusable = false;

            Child = new Path()
            {
                Stroke = System.Windows.Media.Brushes.Black,
                StrokeThickness = 2,
                Data = new EllipseGeometry(new Rect(0, 0, 1, 1))
            };
        }
    }
}
