/*
 * Stacks children from top to bottom on a transparent background, which, unlike having no
 * background, takes part in hit testing, and records a baseline derived from its first child.
 */
#region Using-Anweisungen
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
#endregion

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class VerticalContainerView : StackPanel
    {
        #region constructor
        public VerticalContainerView()
        {
            Orientation = Orientation.Vertical;
            this.Background = Brushes.Transparent;
        }
        #endregion

        #region overrides
        protected override Size MeasureOverride(Size constraint)
        {
            Size desiredSize = base.MeasureOverride(constraint);
            if (this.Children.Count > 0)
            {
                UIElement firstChild = this.Children[0];
                double firstBaseLine = HorizontalContainerView.GetBaseLineInternal(firstChild);
                // The baseline is the total height minus the first child's value: a height of 40
                // and a value of 6 give 34. With no children, no baseline is set.
                HorizontalContainerView.SetBaseLine(this, desiredSize.Height - firstBaseLine);
            }
            return desiredSize;
        }
        #endregion
    }
}
