/*
 * Token factory that adds a parameterless New returning an IColumnToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IColumnTokenFactory : ITokenFactory
    {
        IColumnToken New();
    }
}
