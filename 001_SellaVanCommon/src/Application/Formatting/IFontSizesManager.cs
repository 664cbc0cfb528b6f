namespace SellaVan.Common.Application.Formatting
{
    public interface IFontSizesManager
    {
        void RegisterProvider(IFontSizesUIProvider recentFiles);

        void Select(double? fontSize);
    }
}
