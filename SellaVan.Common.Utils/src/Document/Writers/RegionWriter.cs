/*
 * Builds a region element in a fixed order: the optional type attribute, then the id attribute,
 * then a properties child that WriteLocation fills with Left and Top entries read from the
 * region's location.
 */
using System.Xml.Linq;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;

namespace SellaVan.Common.Utils.Document.Writers
{
    public abstract class RegionWriter
    {
        protected RegionWriterInfo Info { get; private set; }

        protected RegionWriter(RegionWriterInfo info)
        {
            Info = info;
        }

        /// <summary>
        /// Passing null as type leaves the type attribute out entirely.
        /// </summary>
        protected XElement Write(IRegion region, string type)
        {
            XElement regionElement = new XElement("region");

            if (type != null)
            {
                regionElement.SetAttributeValue("type", type);
            }

            regionElement.SetAttributeValue("id", region.LocalId);

            XElement propertiesElement = new XElement("properties");

            // The properties child must be attached here, before WriteLocation runs, because
            // WriteLocation finds it by name on regionElement.
            regionElement.Add(propertiesElement);

            var location = ContainerManagerUtils.GetLocation(region);
            WriteLocation(location.X, location.Y, regionElement);

            return regionElement;
        }

        private static void WriteLocation(double left, double top, XElement regionElement)
        {
            regionElement.Element("properties").Add(
                DocumentXml.NewPropertyElement("Left", left),
                DocumentXml.NewPropertyElement("Top", top)
            );
        }
    }
}
