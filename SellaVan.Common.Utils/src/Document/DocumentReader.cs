/*
 * Fills an IDocumentEntity from an XDocument laid out as DocumentWriter produces it. It reads the
 * root type and properties, the default font, the paper model and the header and footer, then the
 * translation groups and each translated document's regions and linked regions. IsLoading is set
 * for the whole read and restored to the caller's value in finally, even if a reader throws.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Readers;

namespace SellaVan.Common.Utils.Document
{
	public class DocumentReader
	{
		private XDocument Document { get; set; }

		public DocumentReader(XDocument document)
		{
			this.Document = document;
		}

        /// <summary>
        /// The root must have a properties element holding DefaultStandard and DefaultLanguage
        /// properties, otherwise GetPropertyValue throws.
        /// </summary>
        public void Read(IDocumentEntity documentEntity)
        {
            if (documentEntity == null)
            {
                throw new ArgumentNullException("documentEntity");
            }

            // The earlier value is restored rather than reset to false, so an outer load stays
            // marked as loading.
            var isLoadingCache = documentEntity.IsLoading;
            documentEntity.IsLoading = true;
            try
            {
                ReadCommon(documentEntity, Document.Root);

                new FontReader().Read(Document.Root, documentEntity.DefaultLook);
                documentEntity.Page.PaperModel = new PaperModelReader().Read(Document.Root);
                documentEntity.Page.PageHeaderFooter = new HeaderFooterReader().Read(Document.Root);

                ReadTranslatedDocuments(documentEntity);

                // The active standard comes from the application settings, not from the file.
                documentEntity.ActiveStandard = Program.Instance.Settings.DocumentStandard;
            }
            finally
            {
                documentEntity.IsLoading = isLoadingCache;
            }
        }

		private static void ReadCommon(IDocumentEntity documentEntity, XElement documentRoot)
		{
            // The type attribute is optional; when it is absent the entity keeps its current type.
            // Enum.Parse is case-sensitive and throws on an unknown name.
            if (documentRoot.Attribute("type") != null)
            {
                string documentType = documentRoot.Attribute("type").Value;
                documentEntity.Type = (DocumentType)Enum.Parse(typeof(DocumentType), documentType);
            }

			var propertiesElement = documentRoot.Element("properties");
            documentEntity.DefaultStandard = new DocumentStandard
            {
                Standard = DocumentXml.GetPropertyValue(propertiesElement, "DefaultStandard"),
                Language = DocumentXml.GetPropertyValue(propertiesElement, "DefaultLanguage"),
            };
		}

        private void ReadTranslatedDocuments(IDocumentEntity documentEntity)
        {
            // Translation groups are read first, then the old translated documents are cleared, so
            // the entity holds only the file's documents.
            new TranslationGroupsReader().Read(Document, documentEntity.TranslatedDocuments.TranslationGroups);

            documentEntity.TranslatedDocuments.ClearDocuments();
            foreach (var translatedDocumentElement in Document.Root.XPathSelectElements(
                DocumentXml.TranslatedDocumentXPath))
            {
                ReadTranslatedDocument(documentEntity, translatedDocumentElement);
            }
        }

        private static void ReadTranslatedDocument(IDocumentEntity documentEntity,
            XElement translatedDocumentElement)
        {
            var translationGroupAttribute = translatedDocumentElement.Attribute(
                "translation-group");
            // A missing attribute maps to "Default", the same fallback that
            // DocumentXml.GetTranslatedDocumentXPath uses.
            var groupName = translationGroupAttribute != null ?
                translationGroupAttribute.Value : "Default";
            var translatedDocument = documentEntity.GetOrAddTranslatedDocument(groupName);

			var regionCollectionReader = new RegionCollectionReader(documentEntity.Path,
				Program.Instance.Settings.DocumentStandard, documentEntity.DocumentTranslation,
				documentEntity.Page, null, DocumentReadWriteType.Save);
			regionCollectionReader.Read(translatedDocumentElement, translatedDocument.Root);

			// Runs only after all regions of this translated document have been read into its
			// Root.
			var linkedRegionsReader = new LinkedRegionsReader(
				translatedDocument, translatedDocumentElement, Program.Instance.Settings.DocumentStandard);
			linkedRegionsReader.Read();
            
            // Reference sizes are updated last, once regions and links are in place.
            ReferenceUtils.UpdateReferencesSize(translatedDocument.Root);
        }
    }
}
