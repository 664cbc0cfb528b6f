/*
 * Creates a new CanvasWpf for the given document entity on each call; the Factory attribute marks
 * this class for ICanvasFactory.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Factories;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Surface
{
    [Factory(typeof(ICanvasFactory))]
    internal class CanvasFactory : ICanvasFactory
    {
        public ICanvasSurface New(IDocumentEntity documentEntity)
        {
            return new CanvasWpf(documentEntity);
        }
    }
}
