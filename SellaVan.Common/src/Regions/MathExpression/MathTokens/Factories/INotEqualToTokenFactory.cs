/*
 * Token factory that adds a parameterless New returning an INotEqualToToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface INotEqualToTokenFactory : ITokenFactory
    {
        INotEqualToToken New();
    }
}
