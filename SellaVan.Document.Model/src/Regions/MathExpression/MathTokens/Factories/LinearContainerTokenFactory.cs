/*
 * Factory registered under ILinearContainerTokenFactory that recognises, creates and clones linear
 * container tokens, whose clones also receive copies of the children.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(ILinearContainerTokenFactory))]
    internal class LinearContainerTokenFactory : TokenFactory, ILinearContainerTokenFactory
    {
        public LinearContainerTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is ILinearContainerToken;
        }

        public ILinearContainerToken New()
        {
            return new LinearContainerToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The empty container is created first and handed, with the source cast to
            // ContainerToken, to TokenFactoriesHelper.CloneChildren. Its result then goes through
            // CopyProperties with the original token.
            var instance = new LinearContainerToken(ExpressionManager);
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken,
                instance, ExpressionManager));
        }
    }
}
