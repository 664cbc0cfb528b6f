/*
 * Factory registered under IBracketTokenFactory that recognises bracket tokens, creates empty ones
 * bound to the factory's expression manager, and clones existing ones together with their
 * children.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IBracketTokenFactory))]
    internal class BracketTokenFactory : TokenFactory, IBracketTokenFactory
    {
        public BracketTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IBracketToken;
        }

        public IBracketToken New()
        {
            return new BracketToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // Clone expects a token for which IsSupported is true, because ShowClosingBracket is
            // read through an as-cast. The flag is set first. TokenFactoriesHelper.CloneChildren
            // then handles the source's children and the new instance, and the result goes through
            // CopyProperties.
            var instance = new BracketToken(ExpressionManager)
            {
                ShowClosingBracket = (token as IBracketToken).ShowClosingBracket
            };
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, instance, ExpressionManager));
        }
    }
}
