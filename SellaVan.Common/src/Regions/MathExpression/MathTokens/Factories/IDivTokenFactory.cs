/*
 * Creates division tokens, either empty or from a given dividend and divisor.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IDivTokenFactory : ITokenFactory
    {
        IDivToken New();
        IDivToken New(IMathToken dividend, IMathToken divisor);
    }
}
