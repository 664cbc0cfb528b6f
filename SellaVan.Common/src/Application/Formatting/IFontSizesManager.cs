/*
 * Declares a manager that registers a font sizes UI provider and selects a nullable size.
 */
namespace SellaVan.Common.Application.Formatting
{
    public interface IFontSizesManager
    {
        void RegisterProvider(IFontSizesUIProvider fontSizesProvider);

        void Select(double? fontSize);
    }
}
