/*
 * Token factory that adds a parameterless New returning an ISquareRootToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ISquareRootTokenFactory : ITokenFactory
    {
        ISquareRootToken New();
    }
}
