/*
 * Token factory that adds a parameterless New returning an IModuleToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IModuleTokenFactory : ITokenFactory
    {
        IModuleToken New();
    }
}
