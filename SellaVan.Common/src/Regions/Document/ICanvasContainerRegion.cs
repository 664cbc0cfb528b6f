/*
 * Declares the canvas container region as an IRegionContainer that adds nothing.
 */
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.Document
{
    public interface ICanvasContainerRegion : IRegionContainer
    {
    }
}
