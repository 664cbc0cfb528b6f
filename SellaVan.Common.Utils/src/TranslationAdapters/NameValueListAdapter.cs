/*
 * Stores and restores only the names of a NameValue list as translated text, written as Item
 * elements with a Name attribute under a Names root. On reading, stored names are paired by
 * position with the values of the caller's initial list. Values therefore always come from that
 * initial list, never from the translation. With no stored text, the initial list itself is
 * returned.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions.MathControl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;

namespace SellaVan.Common.Utils.TranslationAdapters
{
    public static class NameValueListAdapter
    {
        public static List<NameValue> GetTranslation(IDocumentTranslation documentTranslation, Guid regionId,
                                                     List<NameValue> initialNameValues,
                                                     DocumentStandard? standard = null)
        {
            // A given standard selects that standard's translation; without one, the general
            // translation is read.
            string documentValue = standard.HasValue
                                       ? documentTranslation.GetTranslation(regionId, standard.Value)
                                       : documentTranslation.GetTranslation(regionId);
            if (string.IsNullOrEmpty(documentValue))
            {
                return initialNameValues;
            }

            XDocument document;
            using (MemoryStream nameStream = new MemoryStream(Encoding.UTF8.GetBytes(documentValue)))
            {
                document = XDocument.Load(nameStream);

                // Every stored Item is expected to carry a Name attribute, since its Value is read
                // directly.
                List<string> names = (from item in document.Root.XPathSelectElements("Item")
                                      select item.Attribute("Name").Value).ToList();
                // Example: 3 initial items and 1 stored name give a shortfall of 2, so items two
                // and three get empty names. With more stored names than initial items the
                // shortfall is negative, the loop does nothing, and the extra names are ignored
                // because Select runs over the initial list.
                int itemsShortfall = initialNameValues.Count - names.Count();
                for (int i = 0; i < itemsShortfall; i++)
                {
                    names.Add(string.Empty);
                }

                return initialNameValues
                    .Select((nameValue, index) => new NameValue(names[index], nameValue.Value))
                    .ToList();
            }
        }

        public static void SetTranslation(IDocumentTranslation documentTranslation, Guid regionId,
                                          List<NameValue> nameValues)
        {
            // Only the names are written; the values are not stored and are always taken from the
            // initial list on reading.
            documentTranslation.SetTranslation(regionId, GenerateValue(nameValues));
        }

        private static string GenerateValue(IEnumerable<NameValue> nameValues)
        {
            List<string> names = (from nameValue in nameValues select nameValue.Name).ToList();

            XDocument document = new XDocument(
                new XElement("Names",
                    from name in names
                    select new XElement("Item", new XAttribute("Name", name))
                ));

            using (MemoryStream resultStream = new MemoryStream())
            {
                document.Save(resultStream);

                // Decoding stops at Length because GetBuffer can return an array longer than the
                // saved XML.
                return Encoding.UTF8.GetString(resultStream.GetBuffer(), 0, (int)resultStream.Length);
            }
        }
    }
}
