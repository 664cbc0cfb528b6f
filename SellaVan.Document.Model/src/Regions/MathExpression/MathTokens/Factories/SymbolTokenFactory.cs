/*
 * Wraps single characters in symbol tokens and copies them. New takes the character directly.
 * Clone reads Char from the source and builds a SymbolToken from it, with the ExpressionManager
 * stored by the TokenFactory base, before CopyProperties runs.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Factories
{
    /// <summary>
    /// Symbol token factory
    /// </summary>
    [TokenFactoryAttribute(typeof(ISymbolTokenFactory))]
    class SymbolTokenFactory : TokenFactory, ISymbolTokenFactory
    {
        public SymbolTokenFactory(IExpressionManager expressionManager) : base(expressionManager)
        {
        }

        public bool IsSupported(IMathToken token)
        {
            return token is ISymbolToken;
        }

        public ISymbolToken New(char symbol)
        {
            return new SymbolToken(ExpressionManager, symbol);
        }

        public IMathToken Clone(IMathToken token)
        {
            // The source must pass IsSupported. Otherwise the as-cast to ISymbolToken gives null
            // and reading Char throws a NullReferenceException. For example, cloning a token
            // holding 'x' builds a new SymbolToken with 'x'.
            return CopyProperties(token, new SymbolToken(ExpressionManager, (token as ISymbolToken).Char));
        }
    }
}
