/*
 * Holds the font family, size and style managers that callers register, one of each kind. Each
 * RegisterProvider overload replaces the earlier manager of its kind, and a manager stays null
 * until it is registered.
 */
using SellaVan.Common.Application.Formatting;

namespace SellaVan.Common.Utils.Application
{
    class Formatting : IFormattingProvider
    {
        public IFontFamiliesManager FontFamilies { get; private set; }

        public IFontSizesManager FontSizes { get; private set; }

        public IFontStylesManager FontStyles { get; private set; }

        public void RegisterProvider(IFontFamiliesManager fontFamilies)
        {
            FontFamilies = fontFamilies;
        }

        public void RegisterProvider(IFontSizesManager fontSizes)
        {
            FontSizes = fontSizes;
        }

        public void RegisterProvider(IFontStylesManager fontStyles)
        {
            FontStyles = fontStyles;
        }
    }
}
