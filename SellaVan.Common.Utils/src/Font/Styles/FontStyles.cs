/*
 * Exposes four shared font style instances, each created once and returned unchanged by its
 * property. The instances carry no data, so callers can only tell bold, italic, underline and
 * strike-through apart by comparing references with these properties.
 */
using SellaVan.Common.Application.Formatting;

namespace SellaVan.Common.Utils.Font.Styles
{
    /// <summary>
    /// Provides FontStyle objects that represent predefined system font styles.
    /// </summary>
    public static class FontStyles
    {
        /// <summary>
        /// Each field holds a distinct object, which is what keeps the four styles unequal.
        /// </summary>
        private static IFontStyle bold = new FontStyle();
        private static IFontStyle italic = new FontStyle();
        private static IFontStyle underline = new FontStyle();
        private static IFontStyle strikeThrough = new FontStyle();

        public static IFontStyle Bold
        {
            get
            {
                return bold;
            }
        }
        public static IFontStyle Italic
        {
            get
            {
                return italic;
            }
        }
        public static IFontStyle Underline
        {
            get
            {
                return underline;
            }
        }
        public static IFontStyle StrikeThrough
        {
            get
            {
                return strikeThrough;
            }
        }
    }
}
