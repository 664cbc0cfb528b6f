/*
 * Loads the translations stored for one region. It finds the resources/resource entry whose name
 * equals the region's Guid text, then passes each translation under it to the document
 * translation, keyed by standard and language.
 */
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;

namespace SellaVan.Common.Utils.Document.Readers
{
    class TranslationResourcesReader
    {
        internal void Read(XDocument document, IDocumentTranslation documentTranslation, System.Guid regionId)
        {
            if (document == null || document.Root == null)
                return;

            var translationResourcesElements = document.Root.XPathSelectElements("resources/resource");

            // Names are compared with regionId.ToString(), the lowercase hyphenated Guid form, so
            // a name stored in any other format never matches.
            var translationResourceElements =
                (from translationResourceElement in translationResourcesElements
                    let idString = translationResourceElement.Attribute(XmlTagNames.Name).Value
                    where idString == regionId.ToString()
                    select new
                               {
                                   translationResourceElement,
                                   idString
                               });

            foreach (var translationResourceElement in translationResourceElements.Select(x => x.translationResourceElement.XPathSelectElements(XmlTagNames.Translation)))
            {
                foreach (var translationElement in translationResourceElement)
                {
                    // A translation without a standard attribute belongs to the default standard
                    // and takes its language from the name attribute; otherwise both come from the
                    // standard and language attributes.
                    var documentStandard = translationElement.Attribute(XmlTagNames.Standard) == null ?
                        new DocumentStandard { Standard = Program.Instance.Standards.DefaultStandard, Language = translationElement.Attribute(XmlTagNames.Name).Value } :
                        new DocumentStandard { Standard = translationElement.Attribute(XmlTagNames.Standard).Value, Language = translationElement.Attribute(XmlTagNames.Language).Value };

                    documentTranslation.SetTranslation(regionId, documentStandard, translationElement.Attribute(XmlTagNames.Value).Value);
                }

                // Only the first matching resource is read; any later entry with the same name is
                // ignored.
                break;
            }
        }
    }
}
