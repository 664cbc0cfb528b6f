/*
 * Adorns one region with a SelectionBoundsView whose move thumb and three resize thumbs (right,
 * bottom, bottom-right) drive the canvas's SelectionBoundsManager. Every thumb's start and end go
 * through DragStarted and DragCompleted, which begin the drag on the manager and later end or
 * cancel it. In between, move deltas go to DragBy and resize deltas to ResizeBy. The view takes
 * keyboard focus only while a drag lasts, so that Escape can cancel it, and focus returns to the
 * adorned element afterwards.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Selection.Selection
{
    internal sealed class SelectionBounds : AbstractSelectionBounds<SelectionBoundsView, IRegion>
    {
        public SelectionBounds(UIElement adornedElement, ICanvasSurface canvas, IRegion region, bool showResizeCorners) : base(adornedElement, canvas, region)
        {
            SubscribeToEvents(View.moveThumb);

            View.moveThumb.DragDelta += MoveDelta;
            // Hidden rather than Collapsed keeps the resize handles in layout but invisible when
            // the region is not resizable; they stay subscribed either way.
            View.right.Visibility = showResizeCorners ? Visibility.Visible : Visibility.Hidden;
            View.bottom.Visibility = showResizeCorners ? Visibility.Visible : Visibility.Hidden;
            View.bottomRight.Visibility = showResizeCorners ? Visibility.Visible : Visibility.Hidden;
            View.KeyDown += ViewKeyDown;
            SubscribeToEvents(View.bottom);
            SubscribeToEvents(View.right);
            SubscribeToEvents(View.bottomRight);

            View.right.DragDelta += ResizeDelta;
            View.bottom.DragDelta += ResizeDelta;
            View.bottomRight.DragDelta += ResizeDelta;

            // The adorner starts with no displacement before it is added as a visual child.
            Offset = new Vector();
            VisualChildren.Add(View);
        }

        /// <summary>
        /// Escape cancels whichever thumb is dragging. CancelDrag raises DragCompleted with
        /// Canceled set, which reaches DragCompleted below and so the manager's CancelDrag.
        /// </summary>
        private void ViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                if (View.moveThumb.IsDragging)
                {
                    View.moveThumb.CancelDrag();
                }
                if (View.right.IsDragging)
                {
                    View.right.CancelDrag();
                }
                if (View.bottom.IsDragging)
                {
                    View.bottom.CancelDrag();
                }
                if (View.bottomRight.IsDragging)
                {
                    View.bottomRight.CancelDrag();
                }
            }
        }

        private void SubscribeToEvents(Thumb thumb)
        {
            thumb.DragStarted += DragStarted;
            thumb.DragCompleted += DragCompleted;
        }

        protected override void DragStarted(object sender, DragStartedEventArgs e_)
        {
            base.DragStarted(sender, e_);

            Canvas.Selection.SelectionBoundsManager.StartDrag();
            // The view must be focusable and focused so that its KeyDown handler receives Escape
            // during the drag.
            View.Focusable = true;
            View.Focus();
        }

        protected override void DragCompleted(object sender, DragCompletedEventArgs e_)
        {
            base.DragCompleted(sender, e_);

            // A cancelled drag discards the accumulated offset and resize, while a completed one
            // lets the manager turn them into commands.
            if (e_.Canceled)
            {
                Canvas.Selection.SelectionBoundsManager.CancelDrag();
            }
            else
            {
                Canvas.Selection.SelectionBoundsManager.EndDrag();
            }

            // Focus goes back to the region's content before the view stops being focusable.
            AdornedElement.Focus();
            View.Focusable = false;
        }

        private void MoveDelta(object sender, DragDeltaEventArgs e_)
        {
            Canvas.Selection.SelectionBoundsManager.DragBy(new Vector(e_.HorizontalChange, e_.VerticalChange));
        }

        private void ResizeDelta(object sender, DragDeltaEventArgs e_)
        {
            double x = e_.HorizontalChange;
            double y = e_.VerticalChange;

            // The corner handle keeps the aspect ratio by averaging the relative change in each
            // direction and applying that one factor to both sides. Example: for a 200 by 100
            // element and a change of (20, 30), dx is 0.1, dy is 0.3 and delta is 0.2, giving a
            // resize of (40, 20).
            if (e_.Source == View.bottomRight)
            {
                double dx = e_.HorizontalChange / AdornedElement.RenderSize.Width;
                double dy = e_.VerticalChange / AdornedElement.RenderSize.Height;

                double delta = (dx + dy) / 2;

                x = AdornedElement.RenderSize.Width * delta;
                y = AdornedElement.RenderSize.Height * delta;
            }
            // The bottom handle changes only the height and the right handle only the width.
            if (e_.Source == View.bottom)
            {
                x = 0d;
            }
            if (e_.Source == View.right)
            {
                y = 0d;
            }

            // The size check adds the raw drag change to the Resize the manager has already pushed
            // for this drag and requires at least 5 units of width and height; a step that fails
            // is dropped.
            if (AdornedElement.RenderSize.Width + e_.HorizontalChange + Resize.X >= 5d &&
                AdornedElement.RenderSize.Height + e_.VerticalChange + Resize.Y >= 5d)
            {
                // A zero vector is not sent, for example from the bottom handle moved only
                // sideways.
                if (x != 0d || y != 0d)
                {
                    Canvas.Selection.SelectionBoundsManager.ResizeBy(new Vector(x, y));
                }
            }
        }
    }
}
