/*
 * Factory that creates a canvas surface for a given document entity.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Factories;

namespace SellaVan.Common.Surface
{
    public interface ICanvasFactory : IFactory
    {
        ICanvasSurface New(IDocumentEntity documentEntity);
    }
}
