/*
 * Copies every translation of one region into a resources section under the document root,
 * creating the resources element and the per-region resource element on first use. Each
 * translation is keyed by its standard and language. An existing entry has its value overwritten
 * and a new one is appended, so repeated calls update entries instead of duplicating them.
 */
using SellaVan.Common.Document.Translations;
using System;
using System.Xml.Linq;
using System.Xml.XPath;

namespace SellaVan.Common.Utils.Document.Writers
{
    internal class TranslationResourcesWriter
    {
        internal void Write(XDocument document, IDocumentTranslation documentTranslation, Guid regionId)
        {
            // Without a root there is nowhere to attach resources, so nothing is written.
            if (document == null || document.Root == null)
            {
                return;
            }

            XElement rootElement = document.Root;

            XElement resourcesElement = rootElement.XPathSelectElement("resources");
            if (resourcesElement == null)
            {
                resourcesElement = new XElement("resources");
                rootElement.Add(resourcesElement);
            }

            // The lookup and the XAttribute below both use the Guid's default string form, so a
            // region's resource element is found again on later calls.
            XElement regionElement = resourcesElement.XPathSelectElement(string.Format("resource[@name='{0}']", regionId));
            if (regionElement == null)
            {
                regionElement = new XElement("resource", new XAttribute("name", regionId));
                resourcesElement.Add(regionElement);
            }

            foreach (var item in documentTranslation.GetTranslations(regionId))
            {
                var standard = item.Key;
                var text = item.Value;

                // Only the value attribute changes when an entry with this standard and language
                // pair already exists.
                var translationElement = regionElement.XPathSelectElement(string.Format("translation[@standard='{0}' and @language='{1}']", standard.Standard, standard.Language));
                if (translationElement == null)
                {
                    regionElement.Add(new XElement("translation", new XAttribute("standard", standard.Standard),
                                                                  new XAttribute("language", standard.Language),
                                                                  new XAttribute("value", text)));                    
                    
                    continue;
                }

                translationElement.SetAttributeValue("value", text);
            }
        }
    }
}
