/*
 * Static container token with two child tokens, Condition and Then.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IIfToken :
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        IMathToken Condition { get; }
        IMathToken Then { get; }
    }
}
