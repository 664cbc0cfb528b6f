/*
 * Creates the three region styles, returning a new instance on every call so that each style holds
 * the region it was made for and its own handlers.
 */
namespace SellaVan.Document.Model.Styles
{
    #region Using Directives.

    using System.Windows;

    using SellaVan.Common.Regions;
    using SellaVan.Common.Styles;

    #endregion

    public class StyleFactory : IStyleFactory
    {
        public Style FocusStyle(IRegion region)
        {
            return new FocusBorderStyle(region);
        }

        public Style OrderRegions(IRegion region)
        {
            return new OrderRegionsMenuStyle(region);
        }

        public Style TextStyle(IRegion region)
        {
            return new TextStyle(region);
        }
    }
}
