/*
 * Static container token that exposes one Radicand child token.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface ISquareRootToken :
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        IMathToken Radicand { get; }
    }
}
