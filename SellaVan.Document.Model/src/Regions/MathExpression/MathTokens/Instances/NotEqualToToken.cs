/*
 * Leaf token with no children or state; only its INotEqualToToken type distinguishes it from other
 * leaves.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class NotEqualToToken : MathToken, INotEqualToToken
    {
        public NotEqualToToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
