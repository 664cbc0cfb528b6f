using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    /// <summary>
    /// A row of areas laid out on one baseline (the expression itself, a number).
    /// </summary>
    internal class HorizontalContainerArea : DynamicContainerArea
    {
        public HorizontalContainerArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = new HorizontalContainerView();
        }
    }
}
