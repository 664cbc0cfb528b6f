/*
 * One-slot area shown through an OptionalParametersAreaViewC. The constructor seeds a single
 * EditableTextArea, and ReplaceControlAtIndex centres the child's control horizontally and puts it
 * in the view's Container whatever the index is.
 */
using System.Windows;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class OptionalParametersArea : StaticContainerArea
    {
        private readonly OptionalParametersAreaViewC optionalParametersView;

        public OptionalParametersArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = optionalParametersView = new OptionalParametersAreaViewC();
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            control.HorizontalAlignment = HorizontalAlignment.Center;
            optionalParametersView.Container.Content = control;
        }
    }
}
