/*
 * Token factory that adds a parameterless New returning an IResultToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IResultTokenFactory : ITokenFactory
    {
        IResultToken New();
    }
}
