/*
 * Leaf area drawn by a MultiplyAreaViewC, with no child areas; it also carries a settable
 * MultiplyType value.
 */
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class MultiplyArea : Area
    {
        public MultiplyTypeEnum MultiplyType { get; set; }

        public MultiplyArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = new MultiplyAreaViewC();
        }
    }
}
