/*
 * Token factory that adds a parameterless New returning an INthRootToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface INthRootTokenFactory : ITokenFactory
    {
        INthRootToken New();
    }
}
