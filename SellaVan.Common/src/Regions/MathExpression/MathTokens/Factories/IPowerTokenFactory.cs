/*
 * Creates power tokens, either empty or built from a given mantisa and exponent.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens.Factories
{
    public interface IPowerTokenFactory : ITokenFactory
    {
        IPowerToken New();
        IPowerToken New(IMathToken mantisa, IMathToken exponent);
    }
}
