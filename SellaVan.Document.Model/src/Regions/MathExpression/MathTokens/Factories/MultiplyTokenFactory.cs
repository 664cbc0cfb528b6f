/*
 * Factory registered under IMultiplyTokenFactory that recognises, creates and clones multiply
 * tokens, keeping the multiply type in clones.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IMultiplyTokenFactory))]
    internal class MultiplyTokenFactory : TokenFactory, IMultiplyTokenFactory
    {
        public MultiplyTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IMultiplyToken;
        }

        public IMultiplyToken New()
        {
            return new MultiplyToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            // MultiplyType is the one value set explicitly before CopyProperties. It is read
            // through an as-cast, so the token must satisfy IsSupported.
            var instance = new MultiplyToken(ExpressionManager)
            {
                MultiplyType = (token as IMultiplyToken).MultiplyType
            };
            return CopyProperties(token, instance);
        }
    }
}
