/*
 * Token factory that adds a parameterless New returning an IProductToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IProductTokenFactory : ITokenFactory
    {
        IProductToken New();
    }
}
