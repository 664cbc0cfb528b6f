/*
 * Creates and copies not-equal-to operator tokens, which have no children. New and Clone both
 * construct a NotEqualToToken with the ExpressionManager held by the TokenFactory base. Clone then
 * passes the source and the new token to CopyProperties and returns its result.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Not equal-to token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(INotEqualToTokenFactory))]
    class NotEqualToTokenFactory : TokenFactory, INotEqualToTokenFactory
    {
        public NotEqualToTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            // Returns false for null and true for any INotEqualToToken.
            return token is INotEqualToToken;
        }

        public INotEqualToToken New()
        {
            return new NotEqualToToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            return CopyProperties(token, new NotEqualToToken(ExpressionManager));
        }
    }
}
