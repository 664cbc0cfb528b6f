/*
 * One-slot area: a StringAreaView is the Content and slot 0 (StringPosition) starts as an
 * EditableTextArea, whose control ReplaceControlAtIndex puts in textContainer; other indices are
 * ignored. A LiteralArea whose parent is this type turns off subscript support in its view.
 */
using System.Windows;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class StringArea : StaticContainerArea
    {
        private const int StringPosition = 0;

        private readonly StringAreaView stringAreaView;

        public StringArea(IMathExpressionAreas expression) : base(expression)
        {
            stringAreaView = new StringAreaView();
            this.Content = stringAreaView;
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            if (index == StringPosition)
                this.stringAreaView.textContainer.Content = control;
        }
    }
}
