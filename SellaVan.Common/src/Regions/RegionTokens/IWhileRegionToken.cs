/*
 * Container region token that holds its Condition as an expression token.
 */
namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IWhileRegionToken : IContainerRegionToken
    {
        IMathExpressionToken Condition { get; }
    }
}
