/*
 * Token factory that adds a parameterless New returning an ICommaToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ICommaTokenFactory : ITokenFactory
    {
        ICommaToken New();
    }
}
