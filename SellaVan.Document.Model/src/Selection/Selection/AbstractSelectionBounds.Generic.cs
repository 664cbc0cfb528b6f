/*
 * Generic base that pairs a selection adorner with its region and a new view of type T.
 * MeasureOverride turns Offset and Resize into margins on the view, so the view follows a drag or
 * resize before it is committed. ArrangeOverride places the view over the adorned element's render
 * size. While a drag runs, the view's bring-into-view requests are marked handled.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Selection.Selection
{
    abstract class AbstractSelectionBounds<T, R> : AbstractSelectionBounds
        where T : FrameworkElement, new() where R : IRegion
    {
        protected R Region { get; private set; }
        protected T View { get; private set; }

        protected AbstractSelectionBounds(UIElement adornedElement, ICanvasSurface canvas, R region)
            : base(adornedElement, canvas)
        {
            Region = region;
            // T needs a parameterless constructor, so every adorner owns its own view instance.
            View = new T();
        }

        protected override Size MeasureOverride(Size constraint)
        {
            // The view is shifted by Offset and grown by Resize. Example: Offset (10,5) and Resize
            // (0,20) give margins of left 10, top 5, right −10, bottom −25, so the view moves 10
            // right and 5 down and is 20 taller.
            View.Margin = new Thickness(Offset.X, Offset.Y, -Offset.X - Resize.X, -Offset.Y - Resize.Y);
            return base.MeasureOverride(constraint);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (View != null)
            {
                // The view is always arranged at the adorned element's size; the margins set in
                // MeasureOverride do the shifting and growing.
                var rect = new Rect(new Point(), AdornedElement.RenderSize);
                View.Arrange(rect);
                return rect.Size;
            }

            return new Size();
        }

        protected virtual void DragStarted(object sender, DragStartedEventArgs e)
        {
            // Handling the view's requests stops them from bubbling to an enclosing scroller, so
            // the view does not scroll itself into view while the thumb moves.
            View.RequestBringIntoView += ViewRequestBringIntoView;
        }

        protected virtual void DragCompleted(object sender, DragCompletedEventArgs e)
        {
            // This must be paired with DragStarted so the handler is attached only while a drag is
            // running.
            View.RequestBringIntoView -= ViewRequestBringIntoView;
        }

        private static void ViewRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            e.Handled = true;
        }
    }
}
