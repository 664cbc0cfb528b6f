/*
 * Static container token with one Value child token.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IModuleToken :
        IStaticContainerToken,
        IContainerToken,
        IMathToken
    {
        IMathToken Value { get; }
    }
}
