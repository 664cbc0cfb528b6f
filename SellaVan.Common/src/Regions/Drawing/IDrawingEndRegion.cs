/*
 * Declares the drawing end region from the region, look and calculation marker interfaces.
 */
using SellaVan.Common.Calculator;
using SellaVan.Common.Look;

namespace SellaVan.Common.Regions.Drawing
{
    public interface IDrawingEndRegion : IRegion, IRegionLook, ICalculationIsNecessary
    {
    }
}
