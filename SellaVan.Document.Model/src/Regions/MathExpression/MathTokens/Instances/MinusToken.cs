/*
 * Leaf token with no children or state; DoubleToken places one in front of negative values and
 * exponents.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class MinusToken : MathToken, IMinusToken
    {
        public MinusToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
