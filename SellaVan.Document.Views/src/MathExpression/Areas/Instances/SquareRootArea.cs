/*
 * One-slot area: a SquareRootAreaView is the Content and slot 0 (RadicandPosition) starts as an
 * EditableTextArea. ReplaceControlAtIndex places that slot's control in radicandContainer and
 * ignores any other index.
 */
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;
using System.Windows;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class SquareRootArea : StaticContainerArea
    {
        private const int RadicandPosition = 0;

        private readonly SquareRootAreaView squareRootAreaView;

        public SquareRootArea(IMathExpressionAreas expression) : base(expression)
        {
            squareRootAreaView = new SquareRootAreaView();
            this.Content = squareRootAreaView;
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            if (index == RadicandPosition)
                squareRootAreaView.radicandContainer.Content = control;
        }
    }
}
