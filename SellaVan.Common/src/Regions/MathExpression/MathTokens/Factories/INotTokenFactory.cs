/*
 * Token factory that adds a parameterless New returning an INotToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface INotTokenFactory : ITokenFactory
    {
        INotToken New();
    }
}
