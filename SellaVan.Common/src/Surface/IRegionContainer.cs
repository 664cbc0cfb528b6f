/*
 * A static region container that also exposes its region collection.
 */
using SellaVan.Common.Regions;

namespace SellaVan.Common.Surface
{
    public interface IRegionContainer : IStaticRegionContainer, IRegion, IRegionModel
    {
        IRegionCollection RegionCollection { get; }
    }

}
