/*
 * Mirrors the settings of ILook, but every member here is either nullable or a reference type. A
 * change can therefore leave any font, text effect or color setting empty.
 */
using System.Windows;
using System.Windows.Media;

namespace SellaVan.Common.Look
{
    /// <summary>
    /// Defines a look for the command.
    /// </summary>
    public interface ILookChanged
    {
        FontFamily FontFamily { get; }
        double? FontSize { get; }
        FontStretch? FontStretch { get; }
        FontWeight? FontWeight { get; }
        FontStyle? FontStyle { get; }

        bool? Underline { get; }
        bool? Strikeout { get; }
        bool? Superscript { get; }
        bool? Subscript { get; }

        Brush ForeColor { get; }
        Brush BackgroundColor { get; }
    }
}
