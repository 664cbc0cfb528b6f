/*
 * Creates and deep-copies product tokens, which hold child tokens. Every ProductToken is built
 * empty with the ExpressionManager stored by the TokenFactory base. Clone copies the children
 * first and the source's properties second, then returns the copy.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Product token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IProductTokenFactory))]
    class ProductTokenFactory : TokenFactory, IProductTokenFactory
    {
        public ProductTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IProductToken;
        }

        public IProductToken New()
        {
            return new ProductToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new ProductToken(ExpressionManager);
            // CloneChildren gets the source as ContainerToken, the blank result and the
            // ExpressionManager. Its returned token becomes the target of CopyProperties, whose
            // result is what Clone returns.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
