/*
 * Two factories, registered under ILessThanTokenFactory and ILessThanOrEqualToTokenFactory, for
 * the less-than and less-than-or-equal comparison tokens. Each recognises its token type with
 * IsSupported, creates new tokens on the shared expression manager, and clones by constructing a
 * fresh token and passing it with the source to CopyProperties. They are separate types, so a
 * less-than-or-equal token is matched only by the second factory unless its class also implements
 * ILessThanToken.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(ILessThanTokenFactory))]
    internal class LessThanTokenFactory : TokenFactory, ILessThanTokenFactory
    {
        public LessThanTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is ILessThanToken;
        }

        public ILessThanToken New()
        {
            return new LessThanToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The clone is a new instance with its own Id; CopyProperties decides what is taken
            // from the source.
            return CopyProperties(token, new LessThanToken(ExpressionManager));
        }
    }

    [TokenFactory(typeof(ILessThanOrEqualToTokenFactory))]
    internal class LessThanOrEqualToTokenFactory : TokenFactory, ILessThanOrEqualToTokenFactory
    {
        public LessThanOrEqualToTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is ILessThanOrEqualToToken;
        }

        public ILessThanOrEqualToToken New()
        {
            return new LessThanOrEqualToToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // Same pattern as the less-than clone: a fresh token, then CopyProperties with the
            // source.
            return CopyProperties(token, new LessThanOrEqualToToken(ExpressionManager));
        }
    }
}
