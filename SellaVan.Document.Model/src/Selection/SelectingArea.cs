/*
 * Draws the rubber-band selection rectangle as an adorner: a one-pixel black dashed outline at
 * Bounds. The Bounds property is registered with AffectsRender, so each new value redraws it.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace SellaVan.Document.Model.Selection
{
    public class SelectingArea : Adorner
    {
        public SelectingArea(UIElement adornedElement)
            : base(adornedElement)
        {
        }

        /// <summary>
        /// Bounds is registered as an attached property but is used through the instance wrapper
        /// below. It starts as Rect.Empty until the manager sets it.
        /// </summary>
        public static readonly DependencyProperty BoundsProperty = DependencyProperty.RegisterAttached(
            "Bounds",
            typeof(Rect),
            typeof(SelectingArea),
            new FrameworkPropertyMetadata(Rect.Empty, FrameworkPropertyMetadataOptions.AffectsRender));
        public Rect Bounds
        {
            get { return (Rect)GetValue(BoundsProperty); }
            set { SetValue(BoundsProperty, value); }
        }

        /// <summary>
        /// The dash array is three units drawn, then three units skipped, in multiples of the pen
        /// thickness of 1.
        /// </summary>
        private readonly Pen pen = new Pen
                                       {
                                           Brush = new SolidColorBrush(Brushes.Black.Color),
                                           Thickness = 1,
                                           DashStyle = new DashStyle(new[] { 3.0, 3.0 }, 0)
                                       };

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // The fill is Transparent rather than null, so the inside of the rectangle is painted
            // and can be hit-tested.
            drawingContext.DrawRectangle(Brushes.Transparent, pen, Bounds);
        }
    }
}
