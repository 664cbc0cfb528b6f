/*
 * Leaf token with no children or state; its IGreaterThanOrEqualToToken type is what distinguishes
 * it from other leaves.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class GreaterThanOrEqualToToken : MathToken, IGreaterThanOrEqualToToken
    {
        public GreaterThanOrEqualToToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
