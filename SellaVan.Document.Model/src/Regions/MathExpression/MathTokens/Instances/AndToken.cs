/*
 * Leaf token with no children or state of its own; its IAndToken type alone sets it apart from
 * other leaves.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class AndToken : MathToken, IAndToken
    {
        public AndToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
