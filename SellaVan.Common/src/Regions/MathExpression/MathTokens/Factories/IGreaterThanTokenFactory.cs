/*
 * Token factory that adds a parameterless New returning an IGreaterThanToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IGreaterThanTokenFactory : ITokenFactory
    {
        IGreaterThanToken New();
    }
}
