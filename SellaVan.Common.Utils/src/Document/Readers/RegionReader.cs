/*
 * Subclasses supply the reader info once through the constructor, then call the shared step for
 * each region element. The info only decides where the region is attached, while the id, location
 * and style come from the element and the global style manager.
 */
using System.Windows;
using System.Xml.Linq;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.MathText;
using SellaVan.Common.Styles;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Readers {
    public abstract class RegionReader {
        #region Properties
        protected RegionReaderInfo Info { get; private set; }
        #endregion

        protected RegionReader(RegionReaderInfo info) {
            this.Info = info;
        }

        protected void ReadCommonParams(XElement regionElement, IRegion region) {
            // With no info or no parent container, the region still gets its id, location and
            // style but joins no collection.
            if ((this.Info != null) && (this.Info.ParentRegionContainer != null)) {
                this.Info.ParentRegionContainer.RegionCollection.Add(region);
            }

            RegionHelper.UpdateRegionId(region, regionElement);

            var propertiesElement = regionElement.Element("properties");
            // Left becomes X and Top becomes Y.
            var location = new Point(DocumentXml.GetPropertyValueDouble(propertiesElement, "Left"), DocumentXml.GetPropertyValueDouble(propertiesElement, "Top"));
            ContainerManagerUtils.SetLocation(region, location);
            // Any region implementing ITextRegion, whatever its class, takes the text style.
            if (region is ITextRegion)
                Program.Instance.StyleManager.SetTextDefaultStyle(region);
            else
                Program.Instance.StyleManager.SetDefaultStyle(region);
        }
    }
}
