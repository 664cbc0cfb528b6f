/*
 * Builds the styles for a region's content from a StyleFactory, chaining them through
 * Style.BasedOn so that one style also carries the setters of another. Assigning the result to
 * Content.Style replaces any style set before.
 */
using System.Windows;

using SellaVan.Common.Regions;
using SellaVan.Common.Styles;

namespace SellaVan.Document.Model.Styles
{
    public class StyleManager : IStyleManager
    {
        private IStyleFactory styleFactory;

        public StyleManager()
        {
            styleFactory = new StyleFactory();
        }

        public Style GetDefaultStyle(IRegion region)
        {
            // The focus style is based on the order-regions style, so the content gets both the
            // focus handling and the context-menu items.
            Style style = styleFactory.FocusStyle(region);
            style.BasedOn = styleFactory.OrderRegions(region);

            return style;
        }

        public Style GetTextDefaultStyle(IRegion region)
        {
            Style style = GetDefaultStyle(region);
            // For text content, the base becomes the text style, whose handler reports text
            // selection changes.
            style.BasedOn = styleFactory.TextStyle(region);
            
            return style;
        }

        public void SetDefaultStyle(IRegion region)
        {
            region.Content.Style = GetDefaultStyle(region);
        }
        
        public void SetTextDefaultStyle(IRegion region)
        {
            region.Content.Style = GetTextDefaultStyle(region);
        }
    }
}
