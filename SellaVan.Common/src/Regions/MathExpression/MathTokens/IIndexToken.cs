/*
 * Static container token that pairs a Matrix child with an Index child.
 */
namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IIndexToken : IStaticContainerToken, IContainerToken, IMathToken
    {
        IMathToken Matrix { get; }
        IMathToken Index { get; }
    }
}
