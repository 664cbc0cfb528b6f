/*
 * Factory registered under IGreaterThanTokenFactory that recognises, creates and clones
 * greater-than tokens, all bound to the factory's expression manager.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IGreaterThanTokenFactory))]
    internal class GreaterThanTokenFactory : TokenFactory, IGreaterThanTokenFactory
    {
        public GreaterThanTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IGreaterThanToken;
        }

        public IGreaterThanToken New()
        {
            return new GreaterThanToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // A new token with its own Id is built and passed with the source to CopyProperties;
            // no children are involved.
            return CopyProperties(token, new GreaterThanToken(ExpressionManager));
        }
    }
}
