/*
 * Makes and copies XOR operator tokens, which have no children. Both New and Clone construct an
 * XorToken with the ExpressionManager kept by the TokenFactory base. Clone then returns the result
 * of CopyProperties from the source onto that new token.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// XOR operator token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IXorTokenFactory))]
    class XorTokenFactory : TokenFactory, IXorTokenFactory
    {
        public XorTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            // Uses "is", so null yields false and any IXorToken yields true.
            return token is IXorToken;
        }

        public IXorToken New()
        {
            return new XorToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            return CopyProperties(token, new XorToken(ExpressionManager));
        }
    }
}
