/*
 * Lays out a summation as a SumAreaView holding four editable text areas: counter, start, end and
 * body. ReplaceControlAtIndex places a child's control into the view's ContentControl for the
 * given index. Each position constant names one index, and each index must match the order in
 * which the constructor adds the children.
 */
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class SumArea: StaticContainerArea
    {
        public SumArea(IMathExpressionAreas expression): base(expression)
        {
            this.sumAreaView = new SumAreaView();
            this.Content = this.sumAreaView;
            // The four Add calls fill indexes 0 to 3 in order, so the first area is the counter,
            // the second the start, the third the end and the fourth the body.
            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
        }

        private readonly SumAreaView sumAreaView;

        /// <summary>
        /// These are the indexes ReplaceControlAtIndex switches on; reordering the Add calls
        /// without changing them would put the children in the wrong slots.
        /// </summary>
        private const int CounterPosition = 0;
        private const int StartPosition = 1;
        private const int EndPosition = 2;
        private const int BodyPosition = 3;

        protected override void ReplaceControlAtIndex(int index, System.Windows.FrameworkElement control)
        {
            System.Windows.Controls.ContentControl container;

            switch (index)
            {
                case CounterPosition:
                    container = this.sumAreaView.counterContainer;
                    break;
                case StartPosition:
                    container = this.sumAreaView.startContainer;
                    break;
                case EndPosition:
                    container = this.sumAreaView.endContainer;
                    break;
                case BodyPosition:
                    container = this.sumAreaView.bodyContainer;
                    break;
                default:
                    container = null;
                    break;
            }

            container.Content = control;
        }
    }
}
