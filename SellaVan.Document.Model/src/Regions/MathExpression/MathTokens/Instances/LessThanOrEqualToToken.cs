/*
 * Leaf token with no children or state; its ILessThanOrEqualToToken type is what distinguishes it
 * from other leaves.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class LessThanOrEqualToToken : MathToken, ILessThanOrEqualToToken
    {
        public LessThanOrEqualToToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
