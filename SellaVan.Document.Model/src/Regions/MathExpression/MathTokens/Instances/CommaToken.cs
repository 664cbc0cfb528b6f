/*
 * Leaf token with no children or state; its ICommaToken type is the only thing setting it apart.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class CommaToken : MathToken, ICommaToken
    {
        public CommaToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
