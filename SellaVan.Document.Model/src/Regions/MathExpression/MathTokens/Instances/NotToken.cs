/*
 * Leaf token with no children or state; its INotToken type is the only thing that sets it apart.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class NotToken : MathToken, INotToken
    {
        public NotToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
