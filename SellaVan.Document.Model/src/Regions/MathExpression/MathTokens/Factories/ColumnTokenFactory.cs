/*
 * Creates and deep-copies column tokens, which carry child tokens. The IExpressionManager given to
 * the constructor is held by the TokenFactory base and is handed to each token built here and to
 * the child-cloning helper.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Column of unary tokens factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IColumnTokenFactory))]
    class ColumnTokenFactory : TokenFactory, IColumnTokenFactory
    {
        public ColumnTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IColumnToken;
        }

        public IColumnToken New()
        {
            return new ColumnToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new ColumnToken(ExpressionManager);
            // Order matters here: TokenFactoriesHelper.CloneChildren first fills the empty copy
            // with the source's children, and then CopyProperties copies the source's own
            // properties onto that filled copy. The source is read through an as-cast to
            // ContainerToken.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
