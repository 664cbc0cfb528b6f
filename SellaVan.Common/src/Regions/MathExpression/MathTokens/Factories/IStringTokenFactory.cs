/*
 * Creates string tokens, either empty or from a given piece of text.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IStringTokenFactory : ITokenFactory
    {
        IStringToken New();
        IStringToken New(string text);
    }
}
