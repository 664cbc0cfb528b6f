/*
 * Base contract for region tokens: each one has a string Id.
 */
namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IRegionToken
    {
        string Id { get; }
    }
}
