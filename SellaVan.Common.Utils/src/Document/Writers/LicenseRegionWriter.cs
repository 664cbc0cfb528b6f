/*
 * Wraps a region's XML in an outer region element of type LicenseRegion when the region carries
 * license names, and records those names once in a licenses list under the document root. Write
 * reads the names from the region and passes them to WriteRegionElement. WriteRegionElement
 * registers the names through SaveLicenses before it builds the wrapper. The wrapper keeps the
 * license names in clear text, while the inner region element appears only in encrypted form as
 * the content attribute.
 */
using System.Linq;
using System.Xml.Linq;
using SellaVan.Common.Cryptography;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Properties;

namespace SellaVan.Common.Utils.Document.Writers {

    public class LicenseRegionWriter {

        /// <summary>
        /// The document whose root collects the shared licenses list; it may be null, in which case
        /// licenses are written only into the wrappers.
        /// </summary>
        private readonly XDocument document;

        public LicenseRegionWriter(XDocument document) {
            this.document = document;
        }

        public XElement Write(IRegion region, XElement regionElement) {
            var licenseNames = RegionProperties.GetLicenseNames(region as System.Windows.DependencyObject);
            return WriteRegionElement(regionElement, licenseNames);
        }

        public XElement WriteRegionElement(XElement regionElement, System.Collections.Generic.List<string> licenseNames) {

            // With no license names the method returns null instead of an element, so a null
            // result means the region is not licensed; a null list would fail here on Count.
            if (licenseNames.Count > 0) {

                // Store the licenses
                SaveLicenses(licenseNames);

                // Create a license region element that wraps around the given region element
                return new XElement("region",
                    new XAttribute("type", "LicenseRegion"),
                    new XElement("licenses", 
                        licenseNames.Select(licenseName => new XElement("license", new XAttribute("name", licenseName)))),
                    new XAttribute("content", XElementCryptography.Encrypt(regionElement, licenseNames)));
            }

            return null;
        }

        private void SaveLicenses(System.Collections.Generic.List<string> licenseNames)
        {
            if (this.document == null || this.document.Root == null) return;

            XElement root = this.document.Root;
            XElement licensesElement = root.Element("licenses");
            if (licensesElement == null) {
                licensesElement = new XElement("licenses");
                root.Add(licensesElement);
            }

            // Adds each name only if no license element with that name exists yet, so names stay
            // unique across regions. For example, with A already listed and names A, B, B, only
            // one B is added.
            licenseNames.ForEach(licenseName =>
            {
                XElement licenseElement = licensesElement.Elements("license")
                    .FirstOrDefault(element => (string)element.Attribute("name") == licenseName);
                if (licenseElement == null) {
                    licensesElement.Add(new XElement("license", new XAttribute("name", licenseName)));
                }
            });
        }
    }
}
