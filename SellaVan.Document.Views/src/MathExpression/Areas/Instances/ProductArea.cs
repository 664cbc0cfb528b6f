/*
 * Four-slot area with counter, start, end and body at indices 0 to 3, each seeded with an
 * EditableTextArea in that order. ReplaceControlAtIndex picks the matching container of the
 * ProductAreaView from the index.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using System.Windows;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class ProductArea : StaticContainerArea
    {
        private const int CounterPosition = 0;
        private const int StartPosition = 1;
        private const int EndPosition = 2;
        private const int BodyPosition = 3;

        private readonly ProductAreaView productAreaView;

        public ProductArea(IMathExpressionAreas expression) : base(expression)
        {
            productAreaView = new ProductAreaView();
            this.Content = productAreaView;

            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            // Indices 0, 1, 2 and 3 select counterContainer, startContainer, endContainer and
            // bodyContainer in turn; any other index leaves container null.
            ContentControl container = index == CounterPosition ? productAreaView.counterContainer : index == StartPosition ? productAreaView.startContainer :
                                       index == EndPosition ? productAreaView.endContainer : index == BodyPosition ? productAreaView.bodyContainer : null;
            container.Content = control;
        }
    }
}
