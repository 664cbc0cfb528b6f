/*
 * Token that holds a single character and has no members for child tokens.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface ISymbolToken : IMathToken
    {
        char Char { get; }
    }
}
