/*
 * Adorner that draws a message view and an arrow from the message to the adorned region. Measure
 * lets the message take its natural size. Arrange places the message above and to the right of the
 * region, shifted by Offset, then points the arrow from the message's centre at the region's
 * bounds. Because Offset affects arrange, changing it places both again.
 */
using System.Windows;
using SellaVan.Document.Views.Helpers;
using SellaVan.Document.Views.Messages.Views;
using SellaVan.Document.Views.Regions.Drawing.Arrows;

namespace SellaVan.Document.Views.Messages
{
    /// <summary>
    /// Shows a calculation message beside its region, with an arrow pointing at the region.
    /// The message can be dragged away; Offset keeps how far.
    /// </summary>
    public class CoreMessageAdorner : ComplexAdorner
    {
        /// <summary>
        /// Gap, in both directions, between the region's top right corner and the message.
        /// </summary>
        private const double Distance = 12;

        /// <summary>
        /// AffectsArrange makes a new Offset rerun ArrangeOverride, which moves the message and the
        /// arrow.
        /// </summary>
        public static readonly DependencyProperty OffsetProperty = DependencyProperty.Register("Offset", typeof(Vector), typeof(CoreMessageAdorner),
            new FrameworkPropertyMetadata(default(Vector), FrameworkPropertyMetadataOptions.AffectsArrange));

        private readonly MessageView messageView;
        private readonly ArrowView arrowView;

        public CoreMessageAdorner(UIElement adornedElement, string message)
            : base(adornedElement)
        {
            arrowView = new ArrowView();
            messageView = new MessageView(this) { Message = message };
            // The arrow is added first, so it is drawn beneath the message.
            VisualChildren.Add(arrowView);
            VisualChildren.Add(messageView);
        }

        public Vector Offset
        {
            get { return (Vector)GetValue(OffsetProperty); }
            set { SetValue(OffsetProperty, value); }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            // Infinite space lets the message take its full natural size, unconstrained by the
            // region.
            messageView.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            arrowView.Measure(constraint);
            return base.MeasureOverride(constraint);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Size adornedSize = AdornedElement.RenderSize;
            Size messageSize = messageView.DesiredSize;

            // Above and to the right of the region, moved by what the user dragged.
            var messageLocation = new Point(adornedSize.Width + Distance, -messageSize.Height - Distance) + Offset;
            // Example: a region of 100×40, a message of 80×20 and a zero Offset put the message at
            // (112, -32), with its centre at (152, -22).
            var messageRect = new Rect(messageLocation, messageSize);
            messageView.Arrange(messageRect);

            var points = new MessageArrowPoints
                {
                    Center = new Point(messageRect.Left + messageRect.Width / 2, messageRect.Top + messageRect.Height / 2),
                    Region = new Rect(adornedSize)
                };
            arrowView.UpdateArrowGeometry(points);
            // The arrow covers the region's box in the adorned element's coordinates.
            arrowView.Arrange(new Rect(adornedSize));

            return finalSize;
        }
    }
}
