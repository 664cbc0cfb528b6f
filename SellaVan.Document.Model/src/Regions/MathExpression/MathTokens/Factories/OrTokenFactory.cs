/*
 * Makes and copies OR operator tokens, which carry no children. New returns an OrToken built with
 * the ExpressionManager held by the TokenFactory base. Clone builds the same kind of token and
 * returns the result of the base CopyProperties applied from the source.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// OR operator token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IOrTokenFactory))]
    class OrTokenFactory : TokenFactory, IOrTokenFactory
    {
        public OrTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            // Returns false for null and true for any object implementing IOrToken.
            return token is IOrToken;
        }

        public IOrToken New()
        {
            return new OrToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            return CopyProperties(token, new OrToken(ExpressionManager));
        }
    }
}
