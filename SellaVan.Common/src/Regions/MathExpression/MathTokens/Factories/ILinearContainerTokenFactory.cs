/*
 * Token factory that adds a parameterless New returning an ILinearContainerToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ILinearContainerTokenFactory : ITokenFactory
    {
        ILinearContainerToken New();
    }
}
