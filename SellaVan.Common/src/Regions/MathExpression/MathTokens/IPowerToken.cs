/*
 * Static container token whose Mantisa and Exponent children can both be read and set.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IPowerToken :
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        IMathToken Mantisa { get; set; }
        IMathToken Exponent { get; set; }
    }
}
