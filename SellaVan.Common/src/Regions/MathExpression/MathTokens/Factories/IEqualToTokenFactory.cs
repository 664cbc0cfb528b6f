/*
 * Token factory that adds a parameterless New returning an IEqualToToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IEqualToTokenFactory : ITokenFactory
    {
        IEqualToToken New();
    }
}
