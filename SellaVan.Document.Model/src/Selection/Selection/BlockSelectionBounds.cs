/*
 * Selection handles for a block region. The moveUp thumb moves the selection vertically and the
 * moveDown thumb changes its height, both through the canvas selection bounds manager. A collapsed
 * block can only be moved. When a drag starts, the manager is told and the view takes focus. When
 * it ends, the drag is committed or cancelled and focus returns to the block's element.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Selection.Selection
{
    class BlockSelectionBounds : AbstractSelectionBounds<BlockSelectionBoundsView, IBlockRegion>
    {
        public BlockSelectionBounds(UIElement adornedElement, ICanvasSurface canvas, IBlockRegion region)
            : base(adornedElement, canvas, region)
        {
            View.moveUp.DragStarted += DragStarted;
            View.moveUp.DragDelta += DragDelta;
            View.moveUp.DragCompleted += DragCompleted;
            View.moveDown.DragStarted += DragStarted;
            View.moveDown.DragDelta += DragDelta;
            View.moveDown.DragCompleted += DragCompleted;

            // The view must be a visual child of the adorner, or it is not measured or drawn.
            VisualChildren.Add(View);
        }

        private void DragDelta(object sender, DragDeltaEventArgs e)
        {
          
            // A collapsed block cannot be resized, so both thumbs move it.
            if (Region.Collapsed ) {
                Canvas.Selection.SelectionBoundsManager.DragBy(new Vector(0, e.VerticalChange)); 
                return;
            }

            if (e.Source == View.moveUp)
            {
                Canvas.Selection.SelectionBoundsManager.DragBy(new Vector(0, e.VerticalChange));
            }
            else if (e.Source == View.moveDown)
            {
                // If the new height would stay positive, the pointer change is passed on as it is;
                // otherwise the resize is capped so the height reaches zero. Example: height 100
                // and Resize.Y −20. A drag of −50 gives 30 > 0, so ResizeBy(0,−50). A drag of −90
                // gives −10, so ResizeBy(0,−80), which is the current 100−20.
                double change = AdornedElement.RenderSize.Height + Resize.Y + e.VerticalChange > 0
                                    ? -e.VerticalChange
                                    : AdornedElement.RenderSize.Height + Resize.Y;
                Canvas.Selection.SelectionBoundsManager.ResizeBy(new Vector(0, -change));
            }

        }

        protected override void DragStarted(object sender, DragStartedEventArgs e)
        {
            base.DragStarted(sender, e);
            Canvas.Selection.SelectionBoundsManager.StartDrag();

            // The view is focusable only while a drag runs, so it can take keyboard focus then.
            View.Focusable = true;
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

            // Focus goes back to the block's element, and the view stops being focusable until the
            // next drag.
            AdornedElement.Focus();
            View.Focusable = false;
        }

    }
}
