/*
 * Creates and deep-copies index tokens, which contain child tokens. Every IndexToken starts empty
 * and is bound to the ExpressionManager held by the TokenFactory base. Clone relies on
 * TokenFactoriesHelper to copy the children and on CopyProperties to copy the rest.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Index token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IIndexTokenFactory))]
    class IndexTokenFactory : TokenFactory, IIndexTokenFactory
    {
        public IndexTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IIndexToken;
        }

        public IIndexToken New()
        {
            return new IndexToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new IndexToken(ExpressionManager);
            // The children go into the empty copy first, and only then does CopyProperties apply
            // the source's properties. The source is passed to the helper through an as-cast to
            // ContainerToken.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
