/*
 * Token factory that adds a parameterless New returning an IPlusWithLineBreakToken.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IPlusWithLineBreakTokenFactory : ITokenFactory
    {
        IPlusWithLineBreakToken New();
    }
}
