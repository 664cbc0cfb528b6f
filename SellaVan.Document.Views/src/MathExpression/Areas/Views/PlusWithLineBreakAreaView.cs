/*
 * Stacks the line views of a sum broken over several rows and, before each measure, shows the plus
 * sign on every line except the first and the dots on every line except the last.
 */
#region Using-Anweisungen
using System.Windows;
using System.Windows.Controls;
using System.Media;
#endregion

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    public class PlusWithLineBreakAreaView : VerticalContainerView
    {
        #region overrides
        protected override Size MeasureOverride(Size constraint)
        {
            int count = Children.Count;
            for (int i = 0; i < count; i++)
            {
                PlusWithLineBreakAreaLineView line = (PlusWithLineBreakAreaLineView)Children[i];
                line.plusArea.Visibility = i > 0 ? Visibility.Visible : Visibility.Collapsed;
                line.dotsArea.Visibility = i < count - 1 ? Visibility.Visible : Visibility.Collapsed;
            }
            Size desiredSize = base.MeasureOverride(constraint);
            return desiredSize;
        }
        #endregion


    }
}
