/*
 * Provides greater-than-or-equal-to operator tokens, which carry no children. New builds one bound
 * to the ExpressionManager held by the TokenFactory base. Clone builds another the same way and
 * hands it, together with the source token, to the base CopyProperties, returning that call's
 * result.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Greater-than or equal-to operator token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IGreaterThanOrEqualToTokenFactory))]
    class GreaterThanOrEqualToTokenFactory : TokenFactory, IGreaterThanOrEqualToTokenFactory
    {
        public GreaterThanOrEqualToTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            // Returns false for null and true for any object implementing
            // IGreaterThanOrEqualToToken.
            return token is IGreaterThanOrEqualToToken;
        }

        public IGreaterThanOrEqualToToken New()
        {
            return new GreaterThanOrEqualToToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            return CopyProperties(token, new GreaterThanOrEqualToToken(ExpressionManager));
        }
    }
}
