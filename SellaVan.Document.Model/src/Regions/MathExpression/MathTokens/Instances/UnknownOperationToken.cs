/*
 * Leaf token with no children or state; only its IUnknownOperationToken type sets it apart from
 * other leaves.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class UnknownOperationToken : MathToken, IUnknownOperationToken
    {
        public UnknownOperationToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
