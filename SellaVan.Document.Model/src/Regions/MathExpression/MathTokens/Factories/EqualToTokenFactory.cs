/*
 * Factory registered under IEqualToTokenFactory that recognises, creates and clones equal-to
 * tokens, each bound to the factory's expression manager.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IEqualToTokenFactory))]
    internal class EqualToTokenFactory : TokenFactory, IEqualToTokenFactory
    {
        public EqualToTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IEqualToToken;
        }

        public IEqualToToken New()
        {
            return new EqualToToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The clone is a newly constructed token with its own Id; no children are cloned, and
            // what is carried over from the source is left to CopyProperties.
            return CopyProperties(token, new EqualToToken(ExpressionManager));
        }
    }
}
