using System.Windows;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    /// <summary>
    /// A container with a fixed set of places, each shown in its own spot of the view.
    /// </summary>
    public abstract class StaticContainerArea : ContainerArea
    {
        protected StaticContainerArea(IMathExpressionAreas expression) : base(expression)
        {
        }

        protected abstract void ReplaceControlAtIndex(int index, FrameworkElement control);

        internal override void OnAreaInserted(int index, Area area)
        {
            ReplaceControlAtIndex(index, area.Content);
        }

        internal override void OnAreaRemoved(int index, Area area)
        {
            ReplaceControlAtIndex(index, null);
        }

        internal override void OnAreaReplaced(int index, Area oldArea, Area newArea)
        {
            ReplaceControlAtIndex(index, newArea.Content);
        }
    }
}
