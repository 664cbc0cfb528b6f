/*
 * A view over a document entity that hosts a canvas given through SetCanvas, reports its desired
 * size, and scrolls to a rectangle.
 */
using SellaVan.Common.Document;
using System.Windows;

namespace SellaVan.Common.Surface
{
    public interface IDocumentView
    {
        IDocumentEntity Document { get; }
        ICanvasSurface Canvas { get; }
        Size DesiredSize { get; }

        void SetCanvas(ICanvasSurface canvas);

        void ScrollTo(Rect rect);
    }
}
