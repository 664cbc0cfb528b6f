/*
 * Leaf token with no children or state; its IEqualToToken type is the only thing that
 * distinguishes it.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class EqualToToken : MathToken, IEqualToToken
    {
        public EqualToToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
