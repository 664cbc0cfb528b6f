/*
 * Factory registered under IPlusWithLineBreakTokenFactory that recognises, creates and clones
 * plus-with-line-break tokens. Unlike the plain plus factory, it clones the token's children.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IPlusWithLineBreakTokenFactory))]
    internal class PlusWithLineBreakTokenFactory : TokenFactory, IPlusWithLineBreakTokenFactory
    {
        public PlusWithLineBreakTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IPlusWithLineBreakToken;
        }

        public IPlusWithLineBreakToken New()
        {
            return new PlusWithLineBreakToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The new token and the source, cast to ContainerToken, go to
            // TokenFactoriesHelper.CloneChildren before CopyProperties is applied.
            var instance = new PlusWithLineBreakToken(ExpressionManager);
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken,
                instance, ExpressionManager));
        }
    }
}
