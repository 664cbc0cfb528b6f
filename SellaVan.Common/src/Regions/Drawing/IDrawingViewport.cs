/*
 * A drawing viewport described by its view rectangle.
 */
using System.Windows;

namespace SellaVan.Common.Regions.Drawing
{
    public interface IDrawingViewport
    {
        Rect View { get; }
    }
}
