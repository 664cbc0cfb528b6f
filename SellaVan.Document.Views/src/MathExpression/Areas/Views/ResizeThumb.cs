/*
 * Base Thumb that resizes the ContentControl in its DataContext while being dragged. The subclass
 * picks the vertical axis, the horizontal axis or both. Each drag step becomes a shrink of minus
 * the mouse change, capped at the current actual size minus the minimum. The new size is then
 * capped at the maximum.
 */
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
            var resizedControl = this.DataContext as System.Windows.Controls.ContentControl;

            if (resizedControl != null)
            {
                double deltaVertical = 0, deltaHorizontal = 0;

                switch (this.resizeType)
                {
                    case ResizeType.NS:
                        // Dragging down by 10 gives -10, so the height grows by 10. Dragging up by
                        // 30 with ActualHeight 50 and MinHeight 40 gives min(30, 10), a shrink of
                        // only 10.
                        deltaVertical = Math.Min(-e.VerticalChange, resizedControl.ActualHeight - resizedControl.MinHeight);
                        break;
                    case ResizeType.WE:
                        deltaHorizontal = Math.Min(-e.HorizontalChange, resizedControl.ActualWidth - resizedControl.MinWidth);
                        break;
                    case ResizeType.NWSE:
                        deltaVertical = Math.Min(-e.VerticalChange, resizedControl.ActualHeight - resizedControl.MinHeight);
                        deltaHorizontal = Math.Min(-e.HorizontalChange, resizedControl.ActualWidth - resizedControl.MinWidth);
                        break;
                }

                // An unset size is NaN, and NaN minus a delta stays NaN, so the rendered size is
                // copied in before subtracting.
                if (resizedControl.Width.Equals(double.NaN))
                {
                    resizedControl.Width = resizedControl.ActualWidth;
                }

                if (resizedControl.Height.Equals(double.NaN))
                {
                    resizedControl.Height = resizedControl.ActualHeight;
                }

                resizedControl.Width -= deltaHorizontal;
                resizedControl.Height -= deltaVertical;

                if (resizedControl.Width > resizedControl.MaxWidth)
                {
                    resizedControl.Width = resizedControl.MaxWidth;
                }

                if (resizedControl.Height > resizedControl.MaxHeight)
                {
                    resizedControl.Height = resizedControl.MaxHeight;
                }
            }

            // Marked handled even when DataContext is not a ContentControl, so the drag does not
            // go on to other handlers.
            e.Handled = true;
        }
    }
}
