/*
 * Token factory that adds a parameterless New returning an IOrToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IOrTokenFactory : ITokenFactory
    {
        IOrToken New();
    }
}
