/*
 * Fixed two-place container. The constructor fills places 0 and 1 with editable text areas, and
 * each place's view goes into its own ContentControl of the ColumnAreaViewC.
 */
using System.Windows;
using System.Windows.Controls;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class ColumnArea : StaticContainerArea
    {
        private const int VariablePosition = 0;

        private readonly ColumnAreaViewC view;

        public ColumnArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = view = new ColumnAreaViewC();
            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            // Index 0 goes to VariableContainer; every other index, 1 included, goes to
            // ColumnContainer.
            ContentControl container = index == VariablePosition ? view.VariableContainer : view.ColumnContainer;
            container.Content = control;
        }
    }
}
