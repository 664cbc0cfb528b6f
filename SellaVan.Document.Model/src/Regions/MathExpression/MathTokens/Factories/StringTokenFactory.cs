/*
 * Factory registered under IStringTokenFactory for text tokens. It creates them with empty or
 * given text and clones them through the children and properties helpers.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    [TokenFactory(typeof(IStringTokenFactory))]
    internal class StringTokenFactory : TokenFactory, IStringTokenFactory
    {
        public StringTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is IStringToken;
        }

        public IStringToken New()
        {
            // The parameterless New starts with empty text.
            return new StringToken(ExpressionManager, string.Empty);
        }

        public IStringToken New(string text)
        {
            return new StringToken(ExpressionManager, text);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The clone is constructed with empty text rather than the source's text.
            // CloneChildren and then CopyProperties are applied with the source.
            var instance = new StringToken(ExpressionManager, string.Empty);
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, instance, ExpressionManager));
        }
    }
}
