/*
 * Token factory that adds a parameterless New returning an IPlusToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IPlusTokenFactory : ITokenFactory
    {
        IPlusToken New();
    }
}
