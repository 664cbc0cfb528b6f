/*
 * Container region token that holds one Condition expression token, like IIfRegion.
 */
namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IIfRegionToken : IContainerRegionToken
    {
        IMathExpressionToken Condition { get; }
    }
}
