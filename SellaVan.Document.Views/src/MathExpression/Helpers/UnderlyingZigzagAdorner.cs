/*
 * Adorner that draws a zigzag in the warning color under its element. The zigzag sits in a band
 * StepY tall just below the bottom of the element's desired size. It starts at the low point and
 * alternates between the band's edges every StepX.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;
using SellaVan.Common.Constants;

namespace SellaVan.Document.Views.Regions.MathExpression.Helpers
{
    public class UnderlyingZigzagAdorner: Adorner
    {
        private const int StepX = 2;
        private const int StepY = 4;

        public UnderlyingZigzagAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var bounds = new Rect(this.AdornedElement.DesiredSize);
            var underliningBrush = HighlightingColors.Warning;
            
            var pen = new Pen(underliningBrush, 1)
                          {
                              StartLineCap = PenLineCap.Round, 
                              EndLineCap = PenLineCap.Round, 
                              LineJoin = PenLineJoin.Round
                          };

            // bounds starts at the origin, so Right equals the width, and the zigzag spans x from
            // 0 to the element's width.
            var line = new Rect(bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom + StepY);
            var pathGeometry = new StreamGeometry();

            using (StreamGeometryContext streamGeometryContext = pathGeometry.Open())
            {
                double pointX = line.Left;
                // Each step moves StepX right and flips the offset between StepY and 0: (0,4),
                // (2,0), (4,4) and so on, below the element's bottom.
                double pointY = StepY;

                streamGeometryContext.BeginFigure(new Point(pointX, bounds.Bottom + pointY), false, false);

                // Stops at the first x at or past the right edge, so the line may extend past it
                // by up to StepX.
                while (pointX < line.Right)
                {
                    pointX += StepX;
                    pointY = StepY - pointY;
                    streamGeometryContext.LineTo(new Point(pointX, bounds.Bottom + pointY), true, false);
                }
            }

            // The geometry is not changed after it is built, so freezing lets WPF skip change
            // tracking on it.
            pathGeometry.Freeze();

            drawingContext.DrawGeometry(underliningBrush, pen, pathGeometry);
        }
    }
}
