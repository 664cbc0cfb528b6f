/*
 * Token factory that adds a parameterless New returning an ISumToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface ISumTokenFactory : ITokenFactory
    {
        ISumToken New();
    }
}
