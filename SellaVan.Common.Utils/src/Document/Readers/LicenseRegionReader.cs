/*
 * Decrypts the content of licence regions. A region of the licence type lists its licence names
 * under licenses/license, and those names go with the Content attribute to
 * XElementCryptography.Decrypt.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Cryptography;

namespace SellaVan.Common.Utils.Document.Readers
{
    public class LicenseRegionReader
    {
        public static XElement Read(XElement regionElement)
        {
            var licenseNames = ReadLicenseNames(regionElement);

            // Regions of another type, and licence regions without names, yield null, so callers
            // fall back to the element itself.
            if (licenseNames.Count > 0)
            {
                var regionElementContentEncrypted = regionElement.Attribute(XmlTagNames.Content).Value;
                return XElementCryptography.Decrypt(regionElementContentEncrypted, licenseNames);
            }

            return null;
        }

        internal static List<string> ReadLicenseNames(XElement regionElement)
        {
            var type = regionElement.Attribute(XmlTagNames.Type).Value;

            if (type == EntityTypes.LicenseRegion)
                return regionElement.XPathSelectElements(@"licenses/license").Select(license => license.Attribute("name").Value).ToList();

            return new List<string>();
        }
    }
}
