/*
 * A page break region with a top position and a settable page grid.
 */
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions
{
    public interface IPageBreak : IRegion, IRegionModel
    {
        double Top { get; }
        IPageGrid PageGrid { get; set; }
    }
}
