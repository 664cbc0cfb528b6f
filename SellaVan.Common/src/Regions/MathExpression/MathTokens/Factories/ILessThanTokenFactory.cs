/*
 * Token factory that adds a parameterless New returning an ILessThanToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ILessThanTokenFactory : ITokenFactory
    {
        ILessThanToken New();
    }
}
