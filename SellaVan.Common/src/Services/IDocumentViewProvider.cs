/*
 * Finds the view and the canvas that belong to a given document entity.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Services
{
    public interface IDocumentViewProvider
    {
        IDocumentView GetView(IDocumentEntity documentEntity);
        ICanvasSurface GetCanvas(IDocumentEntity documentEntity);
    }
}
