/*
 * One-slot area: a ModuleAreaView is the Content and slot 0 (ValuePosition) starts as an
 * EditableTextArea. ReplaceControlAtIndex puts that slot's control into valueContainer and ignores
 * any other index.
 */
using System.Windows;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class ModuleArea : StaticContainerArea
    {
        private const int ValuePosition = 0;
        private readonly ModuleAreaView moduleAreaView;

        public ModuleArea(IMathExpressionAreas expression)
            : base(expression)
        {
            moduleAreaView = new ModuleAreaView();
            this.Content = this.moduleAreaView;
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            if (index == ValuePosition)
                this.moduleAreaView.valueContainer.Content = control;
        }
    }
}
