/*
 * Concrete DynamicContainerToken that adds nothing itself; DoubleToken also creates one directly
 * to group a negative exponent.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
    internal class LinearContainerToken : DynamicContainerToken, ILinearContainerToken
    {
        public LinearContainerToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
