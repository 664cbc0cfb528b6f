/*
 * Appends a translation-groups element to the root of an XML document. One overload writes every
 * group with all of its standards; the other writes only the group for a given standard.
 */
using System.Linq;
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Permissions;

namespace SellaVan.Common.Utils.Document.Writers
{
    /// <summary>
    /// TranslationGroupsWriter.
    /// </summary>
    internal class TranslationGroupsWriter
    {
        /// <summary>
        /// Write translation groups.
        /// </summary>
        /// <param name="document">Xml document.</param>
        /// <param name="translationGroups">ITranslationGroups.</param>
        internal void Write(XDocument document, ITranslationGroups translationGroups)
        {
            // Without a document or root element nothing is written. Each call appends a new
            // translation-groups element, so calling twice gives two.
            if (document == null || document.Root == null)
            {
                return;
            }

            // Each group becomes a translation-group element with a name attribute, holding one
            // standard child per document standard that carries that standard's name and language.
            document.Root.Add(new XElement("translation-groups", translationGroups.Groups.Select(translationGroup => new XElement(
                "translation-group",
                new XAttribute("name", translationGroup.GroupName),
                translationGroup.DocumentStandards.Select(standard => new XElement(
                    "standard",
                    new XAttribute("name", standard.Standard),
                    new XAttribute("language", standard.Language)))))));
        }

        /// <summary>
        /// Write translation groups to document.
        /// </summary>
        /// <param name="document">Xml document.</param>
        /// <param name="translationGroups">ITranslationGroups.</param>
        /// <param name="documentStandard">DocumentStandard.</param>
        internal void Write(XDocument document, ITranslationGroups translationGroups, DocumentStandard documentStandard)
        {
            if (document == null || document.Root == null)
            {
                return;
            }

            // Only the group returned for this standard is written, and it lists just this one
            // standard even if the group holds more.
            var translationGroup = translationGroups.GetOrAddGroup(documentStandard);

            document.Root.Add(
                new XElement(
                    "translation-groups",
                    new XElement(
                        "translation-group",
                        new XAttribute("name", translationGroup.GroupName),
                        new XElement(
                            "standard",
                            new XAttribute("name", documentStandard.Standard),
                            new XAttribute("language", documentStandard.Language)))));
        }
    }
}
