using System;
using System.Windows.Controls.Primitives;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public abstract class ResizeThumb: Thumb
    {
        private readonly ResizeType resizeType;

        protected ResizeThumb(ResizeType resizeType)
        {
            this.resizeType = resizeType;
            this.DragDelta += ResizeThumbDragDelta;
        }

        private void ResizeThumbDragDelta(object sender, DragDeltaEventArgs e)
        {
            var thumb = this.DataContext as System.Windows.Controls.ContentControl;

            if (thumb != null)
            {
                double deltaVertical = 0, deltaHorizontal = 0;

                switch (this.resizeType)
                {
                    case ResizeType.NS:
                        deltaVertical = Math.Min(-e.VerticalChange, thumb.ActualHeight - thumb.MinHeight);
                        break;
                    case ResizeType.WE:
                        deltaHorizontal = Math.Min(-e.HorizontalChange, thumb.ActualWidth - thumb.MinWidth);
                        break;
                    case ResizeType.NWSE:
                        deltaVertical = Math.Min(-e.VerticalChange, thumb.ActualHeight - thumb.MinHeight);
                        deltaHorizontal = Math.Min(-e.HorizontalChange, thumb.ActualWidth - thumb.MinWidth);
                        break;
                }

                if (thumb.Width.Equals(double.NaN))
                {
                    thumb.Width = thumb.ActualWidth;
                }

                if (thumb.Height.Equals(double.NaN))
                {
                    thumb.Height = thumb.ActualHeight;
                }

                thumb.Width -= deltaHorizontal;
                thumb.Height -= deltaVertical;

                if (thumb.Width > thumb.MaxWidth)
                {
                    thumb.Width = thumb.MaxWidth;
                }

                if (thumb.Height > thumb.MaxHeight)
                {
                    thumb.Height = thumb.MaxHeight;
                }
            }

            e.Handled = true;
        }
    }
}
