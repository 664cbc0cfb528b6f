/*
 * Shows a fixed XorAreaView as its whole content and registers no editable child areas of its own.
 */
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using SellaVan.Common.Regions.MathExpression.Areas;

namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Instances
{
    internal sealed class XorArea: Area
    {
        public XorArea(IMathExpressionAreas expression): base(expression)
        {
            this.Content = new XorAreaView();
        }

    }
}
