/*
 * Draws the editing cursor over math elements as an adorner: a line under the given elements and a
 * vertical line at the insertion point. ArrangeOverride takes the elements' joint bounds in the
 * adorned element's coordinates, picks the vertical line's x, rebuilds and arranges the path, then
 * scrolls the cursor into view. The text-block constructor also re-runs layout on each layout
 * update of that element, so the cursor follows text edits.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using SellaVan.Common.Constants;
using SellaVan.Document.Views.Helpers;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class EditingLineView : ComplexAdorner
    {
        private readonly Path path = new Path();

        private UIElement[] Elements { get; set; }
        private Int32 Index { get; set; }
        private Boolean IsInsideTextArea { get; set; }

        /// <summary>
        /// For a caret inside one literal: the element must be a LiteralAreaViewC, since arranging
        /// casts it to read its TextBlock, and Index counts insertion positions in that text.
        /// </summary>
        public EditingLineView(UIElement textBlock, Int32 index)
            : this(textBlock, new[] {textBlock}, true, index)
        {
            textBlock.LayoutUpdated += TextBlockLayoutUpdated;
        }

        /// <summary>
        /// For a group of elements: Index 0 puts the vertical line at the group's left edge, any
        /// other value at its right edge.
        /// </summary>
        public EditingLineView(UIElement parent, UIElement[] elements, Int32 index)
            : this(parent, elements, false, index)
        {
        }

        private void TextBlockLayoutUpdated(Object sender, EventArgs e)
        {
            UpdateLayout();
        }

        private EditingLineView(UIElement element, UIElement[] elements, Boolean isInsideTextArea, Int32 index)
            : base(element)
        {
            Elements = elements;
            Index = index;
            IsInsideTextArea = isInsideTextArea;
            path.Stroke = HighlightingColors.EditingLine;
            path.StrokeThickness = 1;
            VisualChildren.Add(path);

            InvalidateArrange();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            base.ArrangeOverride(finalSize);

            // Bounds start at the first element's top-left, so Elements needs at least one entry;
            // the loop widens right and bottom and raises the top to cover every element.
            Point startPoint = Elements[0].TranslatePoint(new Point(0, 0), AdornedElement);
            Point endPoint = startPoint;

            foreach (UIElement uiElement in Elements)
            {
                var elementEndPoint = uiElement.TranslatePoint(new Point(uiElement.RenderSize.Width, uiElement.RenderSize.Height), AdornedElement);
                var elementStartPoint = uiElement.TranslatePoint(new Point(), AdornedElement);

                endPoint = new Point(Math.Max(endPoint.X, elementEndPoint.X), Math.Max(endPoint.Y, elementEndPoint.Y));
                startPoint.Y = Math.Min(startPoint.Y, elementStartPoint.Y);
            }

            var vLineX = 0d;
            if (Elements.Length == 1 && IsInsideTextArea)
            {
                var textBlock = ((LiteralAreaViewC) Elements.First()).TextBlock;
                TextPointer textPointer = textBlock.ContentStart;
                // Steps Index + 1 insertion positions forward from the start of the text and takes
                // the right edge of the next character's rectangle; running off the end leaves the
                // pointer null and the x at 0.
                for (var i = 0; i <= Index; i++)
                {
                    if (textPointer == null)
                    {
                        break;
                    }
                    textPointer = textPointer.GetNextInsertionPosition(LogicalDirection.Forward);
                }
                if (textPointer != null)
                {
                    vLineX = textPointer.GetCharacterRect(LogicalDirection.Forward).Right;
                }
            }
            else
            {
                vLineX = (Index == 0) ? startPoint.X : endPoint.X;
            }

            // An infinite x keeps the previous geometry instead of drawing a line at infinity.
            if (!Double.IsInfinity(vLineX))
            {
                path.Data = GetEditingLinesGeometry(startPoint, endPoint, vLineX);
            }

            // Arranging to the bounds' bottom-right plus the stroke thickness keeps the underline
            // and cursor inside the path.
            path.Arrange(new Rect(0, 0, endPoint.X + path.StrokeThickness, endPoint.Y + path.StrokeThickness));

            DependencyObject ancestor = AdornedElement;
            if (ancestor is FrameworkElement)
            {
                DependencyObject parent = ancestor;
                // Walks up the visual tree; when the adorned element lies inside a TableAreaView,
                // the whole element is scrolled into view.
                while (parent != null && !(parent is TableAreaView))
                {
                    parent = VisualTreeHelper.GetParent(parent);
                }
                if (parent is TableAreaView)
                {
                    ((FrameworkElement) ancestor).BringIntoView();
                }
            }

            while (ancestor != null && !(ancestor is MathExpressionViewC)) ancestor = LogicalTreeHelper.GetParent(ancestor);

            // Only while the MathExpressionViewC found through the logical tree has focus, the
            // cursor rectangle is translated into its coordinates and brought into view.
            if ((ancestor is MathExpressionViewC) && (((MathExpressionViewC) ancestor).IsFocused))
            {
                var position = new Point(vLineX - path.StrokeThickness, 0);
                var transPosition = AdornedElement.TranslatePoint(position, ancestor as UIElement);
                var size = new Size(path.StrokeThickness, endPoint.Y);
                var lineRect = new Rect(transPosition, size);
                BringIntoView(lineRect);
            }
            return finalSize;
        }

        private Geometry GetEditingLinesGeometry(Point startPoint, Point endPoint, Double vLineX)
        {
            // For start (0, 0), end (20, 10) and a stroke of 1, the underline runs from (0, 9) to
            // (20, 9), an unstroked move jumps to (vLineX, -1), and the cursor is drawn down to
            // (vLineX, 9.5).
            var figure = new PathFigure
                {
                    StartPoint = new Point(startPoint.X, endPoint.Y - path.StrokeThickness),
                    Segments = new PathSegmentCollection
                        {
                            new LineSegment(new Point(endPoint.X, endPoint.Y - path.StrokeThickness), true),
                            new LineSegment(new Point(vLineX, startPoint.Y - path.StrokeThickness), false),
                            new LineSegment(new Point(vLineX, endPoint.Y - path.StrokeThickness/2), true),
                        }
                };
            var geometry = new PathGeometry {Figures = new PathFigureCollection {figure}};
            return geometry;
        }
    }
}
