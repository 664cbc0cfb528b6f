/*
 * Produces result tokens, which contain children, and deep-copies them. New returns an empty
 * ResultToken bound to the ExpressionManager held by the TokenFactory base. Clone builds a new
 * empty token, fills it with cloned children through TokenFactoriesHelper, and copies the
 * remaining properties with CopyProperties.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Result token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IResultTokenFactory))]
    class ResultTokenFactory : TokenFactory, IResultTokenFactory
    {
        public ResultTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IResultToken;
        }

        public IResultToken New()
        {
            return new ResultToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new ResultToken(ExpressionManager);
            // Children are cloned into the new token before its properties are copied. The source
            // is passed to the helper through an as-cast to ContainerToken.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
