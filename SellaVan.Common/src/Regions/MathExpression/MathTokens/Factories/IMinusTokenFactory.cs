/*
 * Token factory that adds a parameterless New returning an IMinusToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IMinusTokenFactory : ITokenFactory
    {
        IMinusToken New();
    }
}
