/*
 * Token factory that adds a parameterless New returning an IBracketToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IBracketTokenFactory : ITokenFactory
    {
        IBracketToken New();
    }
}
