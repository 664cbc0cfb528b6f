/*
 * Leaf token with no children or state; only its ILessThanToken type sets it apart from other
 * leaves.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class LessThanToken : MathToken, ILessThanToken
    {
        public LessThanToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
