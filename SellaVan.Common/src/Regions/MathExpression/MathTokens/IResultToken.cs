/*
 * Static container token that exposes its single child through Contents.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IResultToken :
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        IMathToken Contents { get; }
    }
}
