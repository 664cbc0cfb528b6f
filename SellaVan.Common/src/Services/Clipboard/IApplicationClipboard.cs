/*
 * Clipboard operations for a canvas: Set, Get that returns an IDocumentEntity, and an
 * IsMathFragment check.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Services.Clipboard
{
    public interface IApplicationClipboard
    {
        void Set(ICanvasSurface canvas);
        IDocumentEntity Get(ICanvasSurface canvas);
        bool IsMathFragment(ICanvasSurface canvas);
    }
}
