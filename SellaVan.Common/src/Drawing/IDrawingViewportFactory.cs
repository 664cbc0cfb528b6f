/*
 * Creates a drawing viewport for a given view rectangle.
 */
using System.Windows;
using SellaVan.Common.Factories;
using SellaVan.Common.Regions.Drawing;

namespace SellaVan.Common.Drawing
{
    public interface IDrawingViewportFactory : IFactory
    {
        IDrawingViewport Viewport(Rect view);
    }
}
