/*
 * Container region token with a Variable expression token and a string Value.
 */
namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IControlRegionToken : IContainerRegionToken
    {
        IMathExpressionToken Variable { get; }
        string Value { get; }
    }
}
