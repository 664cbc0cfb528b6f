/*
 * Lays children out left to right with their baselines on one shared line. A baseline here is a
 * distance measured up from an element's bottom edge; GetBaseLineInternal reads it from the
 * BaseLine attached property or, if that is unset, uses half the height. MeasureOverride keeps the
 * largest top-to-baseline distance in TopBaseLine for the following ArrangeOverride. It also
 * publishes the panel's own BaseLine so an enclosing panel can align it too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class HorizontalContainerView : Panel
    {
        public static readonly DependencyProperty BaseLineProperty = 
            DependencyProperty.RegisterAttached("BaseLine", typeof(double), typeof(HorizontalContainerView), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsParentArrange));

        public HorizontalContainerView()
        {
            Background = System.Windows.Media.Brushes.Transparent;
            Focusable = false;
        }

        public static double GetBaseLine(DependencyObject obj)
        {
            return (double)obj.GetValue(BaseLineProperty);
        }

        public static void SetBaseLine(DependencyObject obj, double value)
        {
            obj.SetValue(BaseLineProperty, value);
        }

        /// <summary>
        /// When the element is a ContentControl hosting a MathExpressionViewC, this looks past it
        /// to that view's RootArea, so the hosted expression's baseline and height are used instead
        /// of the wrapper's.
        /// </summary>
        public static double GetBaseLineInternal(UIElement uiElement)
        {
            UIElement elementWithBaseLine = uiElement is ContentControl && ((ContentControl)uiElement).Content is MathExpressionViewC
                                           ? ((MathExpressionViewC)((ContentControl)uiElement).Content).RootArea
                                           : uiElement;

            double baseLine = GetBaseLine(elementWithBaseLine);

            if (!double.IsNaN(baseLine))
                return baseLine;

            return elementWithBaseLine.DesiredSize.Height / 2;
        }

        private double TopBaseLine { get; set; }

        protected override Size MeasureOverride(Size availableSize)
        {
            double width = 0;
            double height = 0;
            double bl = 0;
            TopBaseLine = 0;

            foreach (UIElement child in InternalChildren)
            {
                child.Measure(availableSize);
                double baseLine = GetBaseLineInternal(child);
                TopBaseLine = Math.Max(TopBaseLine, child.DesiredSize.Height - baseLine);
                bl = Math.Max(bl, baseLine);
            }

            foreach (UIElement child in InternalChildren)
            {
                double baseLine = GetBaseLineInternal(child);
                width += child.DesiredSize.Width;
                // Example: child A is 20 high with baseline 10, and child B is 30 high with
                // baseline 5. This gives TopBaseLine max(10, 25) = 25, bl 10, and height max(35,
                // 30) = 35.
                height = Math.Max(height, TopBaseLine + baseLine);
            }

            SetBaseLine(this, bl);

            Size desiredSize = new Size(width, height);
            return desiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double x = 0;

            foreach (UIElement child in InternalChildren)
            {
                double baseline = GetBaseLineInternal(child);
                // Places each child's top so its baseline lands TopBaseLine below the panel's top.
                // A goes at y 25 - 20 + 10 = 15 and B at y 0, so both baselines fall at 25.
                Point point = new Point(x, TopBaseLine - child.DesiredSize.Height + baseline);
                child.Arrange(new Rect(point, child.DesiredSize));
                x += child.DesiredSize.Width;
            }
            return finalSize;
        }

        public static IEnumerable<T> GetChildrenOfType<T>(DependencyObject parent) where T : UserControl
        {
            List<T> children = new List<T>();

            foreach (object element in LogicalTreeHelper.GetChildren(parent))
            {
                // Recursion stops at a match, so only the nearest matching controls are returned
                // and any nested inside them are not.
                if (element is T)
                    children.Add(element as T);
                else if (element is DependencyObject)
                    children.AddRange(GetChildrenOfType<T>(element as DependencyObject));
            }

            return children;
        }
    }
}
