/*
 * Creates and deep-copies sum tokens, which are containers of child tokens. Each SumToken starts
 * empty and is bound to the ExpressionManager that the TokenFactory base keeps. Clone rebuilds the
 * children with TokenFactoriesHelper and then applies the source's properties with CopyProperties.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Sum token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(ISumTokenFactory))]
    class SumTokenFactory : TokenFactory, ISumTokenFactory
    {
        public SumTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is ISumToken;
        }

        public ISumToken New()
        {
            return new SumToken(ExpressionManager);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new SumToken(ExpressionManager);
            // CloneChildren fills the blank copy from the source, read as ContainerToken.
            // CopyProperties then copies the source's properties onto the returned token.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
