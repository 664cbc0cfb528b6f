/*
 * A text shape at a position. Font name, size and style are settable strings, read alongside typed
 * WPF values for size, style, weight and stretch. Flags report underline and strikethrough.
 */
using System.Windows;

namespace SellaVan.Common.Drawing
{
    public interface IText : IDrawingShape
    {
        string Text { get; }
        double X { get; }
        double Y { get; }

        string FontName { get; set; }

        string FontSize { get; set; }
        double TextSize { get; }

        string FontStyle { get; set; }
        FontStyle TextStyle { get; }

        FontWeight FontWeight { get; }
        FontStretch FontStretch { get; }

        bool HasUnderlineEffect { get; }
        bool HasStrikethroughEffect { get; }
    }
}
