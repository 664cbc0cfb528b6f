/*
 * Factory registered under IMinusTokenFactory that recognises, creates and clones minus tokens,
 * each bound to the factory's expression manager.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IMinusTokenFactory))]
    internal class MinusTokenFactory : TokenFactory, IMinusTokenFactory
    {
        public MinusTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IMinusToken;
        }

        public IMinusToken New()
        {
            return new MinusToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // A fresh token with a new Id is built, and CopyProperties is applied with the source;
            // no children are cloned.
            return CopyProperties(token, new MinusToken(ExpressionManager));
        }
    }
}
