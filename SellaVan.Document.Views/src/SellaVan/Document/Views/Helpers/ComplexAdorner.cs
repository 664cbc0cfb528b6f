/*
 * Adorner base that can host many visuals. A VisualCollection parented to the adorner supplies the
 * visual child count and lookup. Measure passes the constraint to each UIElement child, and
 * arrange gives each of them the whole final rectangle.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace SellaVan.Document.Views.Helpers
{
    /// <summary>
    /// Adorner that hosts any number of visuals; subclasses add them to VisualChildren.
    /// </summary>
    public abstract class ComplexAdorner : Adorner
    {
        protected ComplexAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
            // Creating the collection with this adorner as parent makes the visuals added to it
            // its visual children.
            VisualChildren = new VisualCollection(this);
        }

        protected VisualCollection VisualChildren { get; private set; }

        protected override int VisualChildrenCount
        {
            get { return VisualChildren.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return VisualChildren[index];
        }

        protected override Size MeasureOverride(Size constraint)
        {
            foreach (Visual child in VisualChildren)
            {
                var element = child as UIElement;
                if (element != null)
                {
                    element.Measure(constraint);
                }
            }
            // The adorner's own desired size comes from the base, not from its children.
            return base.MeasureOverride(constraint);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (Visual child in VisualChildren)
            {
                var element = child as UIElement;
                if (element != null)
                {
                    element.Arrange(new Rect(finalSize));
                }
            }
            // Takes all the space offered; the children lie on top of each other from the origin.
            return finalSize;
        }
    }
}
