/*
 * Leaf area with no child areas; the constructor only assigns an OrAreaViewC as Content, which
 * supplies the whole visual.
 */
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class OrArea : Area
    {
        public OrArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = new OrAreaViewC();
        }
    }
}
