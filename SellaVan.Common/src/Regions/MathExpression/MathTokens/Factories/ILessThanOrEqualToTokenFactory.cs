/*
 * Token factory that adds a parameterless New returning an ILessThanOrEqualToToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ILessThanOrEqualToTokenFactory : ITokenFactory
    {
        ILessThanOrEqualToToken New();
    }
}
