/*
 * Creates a symbol token for the single character passed in.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ISymbolTokenFactory : ITokenFactory
    {
        ISymbolToken New(char symbol);
    }
}
