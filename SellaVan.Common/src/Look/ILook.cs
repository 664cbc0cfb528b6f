using System.Windows;
using System.Windows.Media;

namespace SellaVan.Common.Look
{
    /// <summary>
    /// Defines the look class.
    /// </summary>
    public interface ILook
    {
        /// <summary>
        /// Gets or sets the font family.
        /// </summary>
        FontFamily FontFamily { get; set; }

        /// <summary>
        /// Gets or sets the size of the font.
        /// </summary>
        double FontSize { get; set; }

        /// <summary>
        /// Gets or sets the font stretch.
        /// </summary>
        FontStretch FontStretch { get; set; }

        /// <summary>
        /// Gets or sets the weight of the font.
        /// </summary>
        FontWeight FontWeight { get; set; } 

        /// <summary>
        /// Gets or sets the style of the font.
        /// </summary>
        FontStyle FontStyle { get; set; }

        /// <summary>
        /// Gets or sets whether the text is underlined.
        /// </summary>
        bool Underline { get; set; }

        /// <summary>
        /// Gets or sets whether the text is striked out.
        /// </summary>
        bool Strikeout { get; set; }

        /// <summary>
        /// Gets or sets whether the text is in superscript.
        /// </summary>
        bool Superscript { get; set; }

        /// <summary>
        /// Gets or sets whether the text is in subscript.
        /// </summary>
        bool Subscript { get; set; }

        /// <summary>
        /// Gets or sets the fore color of the text
        /// </summary>
        Brush ForeColor { get; set; }

        /// <summary>
        /// Gets or sets the background color of the text
        /// </summary>
        Brush BackgroundColor { get; set; }
    }
}
