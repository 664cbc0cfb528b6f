/*
 * Creates text tokens, either empty or from a given string.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ITextTokenFactory : ITokenFactory
    {
        ITextToken New();
        ITextToken New(string text);
    }
}
