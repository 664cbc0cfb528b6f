/*
 * Token factory that adds a parameterless New returning an IXorToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IXorTokenFactory : ITokenFactory
    {
        IXorToken New();
    }
}
