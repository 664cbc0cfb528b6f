/*
 * Selection handle for an ordinary region. Dragging MoveThumb passes the pointer delta to the
 * selection bounds manager, and Escape cancels a running drag. A Ctrl-press on the grid removes
 * the region from the selection, and right-presses on the grid are marked handled. Resize is
 * replaced by a plain property here, so only Offset triggers re-measuring.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Selection.Selection
{
    sealed class MovableSelectionBounds : AbstractSelectionBounds<MovableSelectionBoundsViewC, IRegion>
    {

        /// <summary>
        /// This hides the base dependency property with a plain field-backed value, which stays at
        /// zero unless set, so setting it does not re-measure the view.
        /// </summary>
        public override Vector Resize { get; set; }

        public MovableSelectionBounds(UIElement adornedElement, ICanvasSurface canvas, IRegion region)
            : base(adornedElement, canvas, region)
        {
            View.KeyDown += ViewKeyDown;

            View.MoveThumb.DragStarted += DragStarted;
            View.MoveThumb.DragDelta += MoveDelta;
            View.MoveThumb.DragCompleted += DragCompleted;
           

            View.ParentGrid.PreviewMouseLeftButtonDown += MoveThumbPreviewMouseLeftButtonDown;
            View.ParentGrid.PreviewMouseRightButtonDown += MoveThumbPreviewMouseRightButtonDown;

            VisualChildren.Add(View);
        }

        private void ViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Thumb.CancelDrag raises DragCompleted with Canceled set, so the manager's
                // CancelDrag runs through DragCompleted below.
                if (View.MoveThumb.IsDragging)
                    View.MoveThumb.CancelDrag();
            }
        }

        private void MoveThumbPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
            // The check is for Control alone; Ctrl+Shift does not match. It runs in the preview
            // phase, before the thumb sees the press.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                Canvas.Selection.SelectionBoundsManager.UnselectRegion(Region);
            }

        }

        private void MoveThumbPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the right-press handled during tunnelling stops ordinary handlers on the
            // grid and its children from receiving it.
            e.Handled = true;
        }
        

        protected override void DragStarted(object sender, DragStartedEventArgs e)
        {
            base.DragStarted(sender, e);
           
            Canvas.Selection.SelectionBoundsManager.StartDrag();

            View.Focusable = true;
            // The view needs keyboard focus during the drag so ViewKeyDown can receive Escape.
            View.Focus();
        }

        protected override void DragCompleted(object sender, DragCompletedEventArgs e)
        {
          
            base.DragCompleted(sender, e);
            if (e.Canceled)
            {
                Canvas.Selection.SelectionBoundsManager.CancelDrag();
            }   
            else
            {
                Canvas.Selection.SelectionBoundsManager.EndDrag();
            }

            // After the drag, focus goes to the canvas cross cursor rather than to the region.
            Canvas.CrossCursor.Content.Focus();
            
            View.Focusable = false;
        }

        private void MoveDelta(object sender, DragDeltaEventArgs e)
        {
            // Both axes are passed on, so this region moves freely; the block handles move only
            // vertically.
            Canvas.Selection.SelectionBoundsManager.DragBy(new Vector(e.HorizontalChange, e.VerticalChange));
        }


    }
}
