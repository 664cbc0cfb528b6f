/*
 * Token factory that adds a parameterless New returning a fresh IAndToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IAndTokenFactory : ITokenFactory
    {
        IAndToken New();
    }
}
