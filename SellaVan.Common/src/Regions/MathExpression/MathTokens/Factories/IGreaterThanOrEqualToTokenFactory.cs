/*
 * Token factory that adds a parameterless New returning an IGreaterThanOrEqualToToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IGreaterThanOrEqualToTokenFactory : ITokenFactory
    {
        IGreaterThanOrEqualToToken New();
    }
}
