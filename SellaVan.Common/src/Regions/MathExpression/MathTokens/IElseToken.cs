/*
 * Static container token with one Else child token.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IElseToken :
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        IMathToken Else { get; }
    }
}
