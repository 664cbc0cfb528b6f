/*
 * Produces a WPF Style for each region for focus, region ordering and text.
 */
using SellaVan.Common.Regions;
using System.Windows;

namespace SellaVan.Common.Styles
{
    public interface IStyleFactory
    {
        Style FocusStyle(IRegion region);
        Style OrderRegions(IRegion region);
        Style TextStyle(IRegion region);
    }
}
