/*
 * Produces text tokens, either empty or from a string, and deep-copies them as containers. Each
 * TextToken is built with the ExpressionManager held by the TokenFactory base. Clone copies
 * children first and properties second.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Text token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(ITextTokenFactory))]
    class TextTokenFactory : TokenFactory, ITextTokenFactory
    {
        public TextTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is ITextToken;
        }

        public ITextToken New()
        {
            return new TextToken(ExpressionManager);
        }

        public ITextToken New(string text)
        {
            // The string goes straight to the TextToken constructor and is not checked here.
            return new TextToken(ExpressionManager, text);
        }

        public IMathToken Clone(IMathToken token)
        {
            var result = new TextToken(ExpressionManager);
            // Clone uses the parameterless constructor and never passes the source's text to it.
            // Whatever the copy carries comes only from CloneChildren, which reads the source as
            // ContainerToken, and from CopyProperties.
            return CopyProperties(token, TokenFactoriesHelper.CloneChildren(token as ContainerToken, result, ExpressionManager));
        }
    }
}
