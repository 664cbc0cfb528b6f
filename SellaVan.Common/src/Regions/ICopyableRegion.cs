/*
 * Gives a region a settable flag for whether it may be copied.
 */
namespace SellaVan.Common.Regions
{
    public interface ICopyableRegion
    {
        bool Copyable { get; set; }
    }
}
