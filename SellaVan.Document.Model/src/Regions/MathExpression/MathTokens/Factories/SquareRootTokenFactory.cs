/*
 * Factory registered under ISquareRootTokenFactory that recognises square-root tokens, creates
 * empty ones and clones them together with their children.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(ISquareRootTokenFactory))]
    internal class SquareRootTokenFactory : TokenFactory, ISquareRootTokenFactory
    {
        public SquareRootTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is ISquareRootToken;
        }

        public ISquareRootToken New()
        {
            return new SquareRootToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // A new square-root token is created, its children are cloned from the source through
            // TokenFactoriesHelper.CloneChildren, and CopyProperties is applied last.
            var instance = new SquareRootToken(ExpressionManager);
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, instance, ExpressionManager));
        }
    }
}
