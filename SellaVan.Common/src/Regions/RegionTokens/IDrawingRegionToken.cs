/*
 * Region token with a string name that accepts an IDrawing through SetDrawing.
 */
using SellaVan.Common.Drawing;

namespace SellaVan.Common.Regions.RegionTokens
{
    public interface IDrawingRegionToken : IRegionToken
    {
        string Name { get; }

        void SetDrawing(IDrawing drawing);
    }
}
