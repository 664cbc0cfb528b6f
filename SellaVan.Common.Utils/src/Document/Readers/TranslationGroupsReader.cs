/*
 * Replaces a document's translation groups with those listed under translation-groups in the XML;
 * each group takes its name and a list of standards with their languages.
 */
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;

namespace SellaVan.Common.Utils.Document.Readers
{
    class TranslationGroupsReader
    {
        internal void Read(XDocument document, ITranslationGroups translationGroups)
        {
            if (document == null || document.Root == null)
                return;

            var elements = document.Root.XPathSelectElements("translation-groups/translation-group");

            // If the file lists no groups, the existing groups are kept; they are cleared and
            // replaced only when at least one group is present.
            if (elements.Count() == 0)
                return;

            translationGroups.ClearGroups();

            foreach (var translationGroup in elements)
                translationGroups.AddGroupSilent(translationGroup.Attribute(XmlTagNames.Name).Value, translationGroup.Elements(XmlTagNames.Standard).Select(standard => new DocumentStandard(standard.Attribute(XmlTagNames.Name).Value, standard.Attribute(XmlTagNames.Language).Value)));
        }
    }
}
