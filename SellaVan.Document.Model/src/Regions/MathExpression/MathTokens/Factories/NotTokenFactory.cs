/*
 * Makes and copies NOT operator tokens. Each NotToken gets the ExpressionManager kept by the
 * TokenFactory base. Clone skips child cloning and relies only on the base CopyProperties to carry
 * the source's properties over to the new instance.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// NOT operator token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(INotTokenFactory))]
    class NotTokenFactory : TokenFactory, INotTokenFactory
    {
        public NotTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            // Uses "is", so a null token yields false.
            return token is INotToken;
        }

        public INotToken New()
        {
            return new NotToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            return CopyProperties(token, new NotToken(ExpressionManager));
        }
    }
}
