/*
 * Groups the font families, sizes and styles managers. Each manager is supplied through its own
 * RegisterProvider overload, chosen by the argument's type.
 */
namespace SellaVan.Common.Application.Formatting
{
    public interface IFormattingProvider
    {
        IFontFamiliesManager FontFamilies { get; }

        IFontSizesManager FontSizes { get; }

        IFontStylesManager FontStyles { get; }

        void RegisterProvider(IFontFamiliesManager fontFamilies);

        void RegisterProvider(IFontSizesManager fontSizes);

        void RegisterProvider(IFontStylesManager fontStyles);
    }
}
