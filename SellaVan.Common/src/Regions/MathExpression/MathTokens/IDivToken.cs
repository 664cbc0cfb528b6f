/*
 * Static container token whose Dividend and Divisor children can both be read and replaced.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IDivToken : IStaticContainerToken, IContainerToken, IMathToken
    {
        IMathToken Dividend { get; set; }
        IMathToken Divisor { get; set; }
    }
}
