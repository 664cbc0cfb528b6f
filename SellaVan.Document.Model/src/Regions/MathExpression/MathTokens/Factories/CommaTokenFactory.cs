/*
 * Makes and copies comma tokens, which hold no children. Both New and Clone build a CommaToken
 * with the shared ExpressionManager from the TokenFactory base. Clone returns whatever the base
 * CopyProperties returns once it has been given the source and the new instance.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Comma token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(ICommaTokenFactory))]
    class CommaTokenFactory : TokenFactory, ICommaTokenFactory
    {
        public CommaTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            // Returns false for null and true for any implementation of ICommaToken.
            return token is ICommaToken;
        }

        public ICommaToken New()
        {
            return new CommaToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            return CopyProperties(token, new CommaToken(ExpressionManager));
        }
    }
}
