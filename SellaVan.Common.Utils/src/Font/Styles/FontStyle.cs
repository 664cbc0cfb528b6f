/*
 * A stateless font style; instances are told apart only by reference.
 */
using SellaVan.Common.Application.Formatting;

namespace SellaVan.Common.Utils.Font.Styles
{
    internal class FontStyle : IFontStyle
    {
        public FontStyle()
        {
        }
    }
}
