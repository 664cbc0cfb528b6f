/*
 * Two-slot area: slot 0 (MatrixPosition) holds the base and slot 1 (IndexPosition) holds the
 * index, and each starts as an EditableTextArea. ReplaceControlAtIndex routes slot 0 to
 * MatrixContainer and any other slot to IndexContainer of the IndexAreaViewC.
 */
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using System.Windows;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    public sealed class IndexArea : StaticContainerArea
    {
        private const int MatrixPosition = 0;
        private const int IndexPosition = 1;

        private readonly IndexAreaViewC view;

        public IndexArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = view = new IndexAreaViewC();
            this.Areas.Add(new EditableTextArea(expression));
            this.Areas.Add(new EditableTextArea(expression));
        }

        protected override void ReplaceControlAtIndex(int index, FrameworkElement control)
        {
            ContentControl container = index == MatrixPosition ? view.MatrixContainer : view.IndexContainer;
            container.Content = control;
        }

        /// <summary>
        /// Returns true only when a container area that is not an IBracketArea goes into the base
        /// slot. Anything in the index slot, and any leaf or bracket area, gets false.
        /// </summary>
        protected override bool VerifyBracket(int index, Area newArea)
        {
            if (index == IndexPosition)
                return false;
            if (newArea is ContainerArea && !(newArea is IBracketArea))
                return true;
            return false;
        }
    }
}
