/*
 * Leaf area with no child areas; the constructor only assigns a NotAreaViewC as Content, which
 * supplies the whole visual.
 */
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class NotArea : Area
    {
        public NotArea(IMathExpressionAreas expression) : base(expression)
        {
            this.Content = new NotAreaViewC();
        }
    }
}
