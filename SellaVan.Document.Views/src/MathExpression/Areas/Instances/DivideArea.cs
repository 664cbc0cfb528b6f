/*
 * Builds a two-slot area inside a DivideAreaViewC. The constructor adds two EditableTextArea
 * children, and ReplaceControlAtIndex centres each child's control horizontally and puts it in the
 * view's top or bottom container.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using System.Windows;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class DivideArea : StaticContainerArea
    {
        private readonly DivideAreaViewC divideArea;

        public DivideArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = divideArea = new DivideAreaViewC();
            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            control.HorizontalAlignment = HorizontalAlignment.Center;
            // Index 0 fills the top container and any other index fills the bottom one.
            ContentControl container = index == 0 ? divideArea.TopContainer : divideArea.BottomContainer;
            container.Content = control;
        }
    }
}
