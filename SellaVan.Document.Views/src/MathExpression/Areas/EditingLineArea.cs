/*
 * Places an expression's editing line as an adorner on an adorner layer. SetEditingLinePosition
 * takes the current line off its layer and keeps the given areas that exist and have content. It
 * then builds a new EditingLineView: a single LiteralArea adorns its own view with the index, and
 * otherwise the line adorns the first area's parent view, or that area's own view when there is no
 * parent, and receives all the kept views. The requested visibility is stored apart from the view
 * and reapplied to each new one. If the adorned element has no adorner layer yet, the line is
 * added on its Loaded event.
 */
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Instances;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    /// <summary>
    /// The editing line of an expression: an <see cref="EditingLineView"/> adorning the areas being edited.
    /// </summary>
    public class EditingLineArea : Area, IEditingLineArea
    {
        /// <summary>
        /// Kept apart from Content so that a view created later still gets the last requested
        /// visibility.
        /// </summary>
        private bool visibility;

        public EditingLineArea(IMathExpressionAreas expression) : base(expression)
        {
        }

        public bool Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                if (Content != null)
                {
                    // Hidden rather than Collapsed, so the line keeps its layout space.
                    Content.Visibility = value ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
                }
            }
        }

        public void SetEditingLinePosition(IArea[] areas, int index)
        {
            // Must run before Content is replaced, because Hide finds the old view through Content
            // and could not reach it afterwards.
            Hide();

            var elements = areas.Where(area => area != null && area.Content != null).ToArray();
            if (elements.Length == 0)
            {
                // No area to adorn; clearing Content also makes a pending Loaded callback for an
                // earlier view skip it.
                Content = null;
                return;
            }

            if (elements.Length == 1 && elements[0] is LiteralArea)
            {
                Content = new EditingLineView(elements[0].Content, index);
            }
            else
            {
                var parent = GetArea(elements[0]).Parent;
                UIElement adorned = parent != null ? parent.Content : elements[0].Content;
                Content = new EditingLineView(adorned, elements.Select(area => (UIElement)area.Content).ToArray(), index);
            }

            // Goes through the setter so the new view gets the stored visibility.
            Visibility = visibility;
            Show((EditingLineView)Content);
        }

        private void Hide()
        {
            var view = Content as EditingLineView;
            if (view == null)
            {
                return;
            }

            var layer = AdornerLayer.GetAdornerLayer(view.AdornedElement);
            if (layer != null)
            {
                layer.Remove(view);
            }
        }

        private void Show(EditingLineView view)
        {
            var layer = AdornerLayer.GetAdornerLayer(view.AdornedElement);
            if (layer != null)
            {
                layer.Add(view);
                return;
            }

            // The adorned element is not shown yet: add the line once it is loaded.
            var element = view.AdornedElement as FrameworkElement;
            if (element != null)
            {
                // Declared before it is assigned so the lambda can unsubscribe itself after the
                // first Loaded.
                RoutedEventHandler loaded = null;
                loaded = (sender, e) =>
                    {
                        element.Loaded -= loaded;
                        // Skips a view that was replaced before the element loaded.
                        if (Content == view)
                        {
                            Show(view);
                        }
                    };
                element.Loaded += loaded;
            }
        }
    }
}
