/*
 * Copies every font and colour value of one look onto another.
 */
using SellaVan.Common.Look;

namespace SellaVan.Common.Utils.Look
{
    public static class LookHelper
    {
        /// <summary>
        /// Each of the eleven values is assigned through the target's setter, in order from the
        /// font family to the background colour, and from is only read. Passing the same look as
        /// both arguments assigns every value to itself.
        /// </summary>
        public static void CopyLook(ILook from, ILook to)
        {
            to.FontFamily = from.FontFamily;
            to.FontSize = from.FontSize;
            to.FontStretch = from.FontStretch;
            to.FontWeight = from.FontWeight;
            to.FontStyle = from.FontStyle;
            to.Underline = from.Underline;
            to.Strikeout = from.Strikeout;
            to.Superscript = from.Superscript;
            to.Subscript = from.Subscript;
            to.ForeColor = from.ForeColor;
            to.BackgroundColor = from.BackgroundColor;
        }
    }
}
