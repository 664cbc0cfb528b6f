/*
 * Gets or applies a region's default style and its default text style, each as a WPF Style.
 */
using SellaVan.Common.Regions;
using System.Windows;

namespace SellaVan.Common.Styles
{
    public interface IStyleManager
    {
        Style GetDefaultStyle(IRegion region);
        Style GetTextDefaultStyle(IRegion region);
        void SetDefaultStyle(IRegion region);
        void SetTextDefaultStyle(IRegion region);
    }
}
