/*
 * Declares a manager that registers a font families UI provider and selects a font by name.
 */
namespace SellaVan.Common.Application.Formatting
{
    public interface IFontFamiliesManager
    {
        void RegisterProvider(IFontFamiliesUIProvider fontFamiliesProvider);

        void Select(
            string fontName);
    }
}
