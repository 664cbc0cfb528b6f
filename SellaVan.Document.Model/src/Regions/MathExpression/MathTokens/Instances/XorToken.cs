/*
 * Data-free token type; beyond MathToken it only implements IXorToken, so its type alone
 * identifies it.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class XorToken : MathToken, IXorToken
    {
        public XorToken(IExpressionManager manager)
            : base(manager)
        {
        }
    }
}
