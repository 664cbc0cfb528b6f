namespace SellaVan.Common.Application.Formatting
{
    public interface IFontFamiliesManager
    {
        void RegisterProvider(IFontFamiliesUIProvider recentFiles);

        void Select(
            string fontName);
    }
}
