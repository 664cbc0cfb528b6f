/*
 * Factory registered under INthRootTokenFactory that recognises nth-root tokens, creates empty
 * ones and clones them together with their children.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(INthRootTokenFactory))]
    internal class NthRootTokenFactory : TokenFactory, INthRootTokenFactory
    {
        public NthRootTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is INthRootToken;
        }

        public INthRootToken New()
        {
            return new NthRootToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // A new root token is created, TokenFactoriesHelper.CloneChildren handles the source's
            // children and this instance, and CopyProperties is applied to the result.
            var instance = new NthRootToken(ExpressionManager);
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken,
                instance, ExpressionManager));
        }
    }
}
