/*
 * Carries no data beyond MathToken; only its type and the IOrToken interface set it apart from
 * other tokens.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class OrToken : MathToken, IOrToken
    {
        public OrToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
