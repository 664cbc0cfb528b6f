/*
 * Creates and deep-copies optional-parameters tokens, which are containers of child tokens. Every
 * instance begins empty and is bound to the ExpressionManager that the TokenFactory base stores.
 * Clone rebuilds the child list through TokenFactoriesHelper and then copies the source's
 * remaining properties with CopyProperties.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Optional parameters container token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(IOptionalParametersTokenFactory))]
    class OptionalParametersTokenFactory : TokenFactory, IOptionalParametersTokenFactory
    {
        public OptionalParametersTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IOptionalParametersToken;
        }

        public IOptionalParametersToken New()
        {
            return new OptionalParametersToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new OptionalParametersToken(ExpressionManager);
            // The children are cloned into the empty copy before CopyProperties runs, so the
            // properties are applied to a token that already holds its children. The source is
            // read as a ContainerToken through an as-cast.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
