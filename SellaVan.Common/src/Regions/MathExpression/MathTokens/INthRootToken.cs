/*
 * Static container token with two child tokens, Degree and Radicand.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface INthRootToken : IStaticContainerToken, IContainerToken, IMathToken
    {
        IMathToken Degree { get; }
        IMathToken Radicand { get; }
    }
}
