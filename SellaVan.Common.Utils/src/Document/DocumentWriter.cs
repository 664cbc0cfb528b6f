/*
 * Serialises an IDocumentEntity into a new XDocument. The root "document" carries version 25 and
 * the type name, then properties, font, paper model and header and footer, then one
 * translated-document element per translated document, and finally the translation groups. Each
 * Write replaces Document with a fresh tree. The constructor's DocumentReadWriteType is passed to
 * every RegionCollectionWriter.
 */
using System.Xml.Linq;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils.Document.Helpers;
using SellaVan.Common.Utils.Document.Writers;

namespace SellaVan.Common.Utils.Document
{
	public class DocumentWriter
	{
		/// <summary>
		/// Null until the first Write call; it holds the tree from the latest call.
		/// </summary>
		public XDocument Document { get; private set; }

		private DocumentReadWriteType DocumentReadWriteType { get; set; }

		public DocumentWriter(DocumentReadWriteType documentReadWriteType = DocumentReadWriteType.Save)
		{
			this.DocumentReadWriteType = documentReadWriteType;
		}

		/// <summary>
		/// Writes every translated document with its full RegionCollection.
		/// </summary>
		public void Write(IDocumentEntity documentEntity)
		{
			var document = this.CreateDocument(documentEntity);
			var translatedDocumentsElement = document.Root.Element("translated-documents");
			foreach (var translatedDocument in documentEntity.TranslatedDocuments.Documents)
			{
				this.WriteTranslatedDocument(documentEntity, translatedDocument, documentEntity.Path,
					translatedDocument.Root.RegionCollection, translatedDocumentsElement);
			}

            new TranslationGroupsWriter().Write(document, documentEntity.TranslatedDocuments.TranslationGroups);
		}

		/// <summary>
		/// Writes only the active translated document, limited to the given regions, and only the
		/// translation groups for the active standard.
		/// </summary>
		public void Write(IDocumentEntity documentEntity, System.Collections.Generic.IEnumerable<IRegion> regions)
		{
			var document = this.CreateDocument(documentEntity);
			var translatedDocumentsElement = document.Root.Element("translated-documents");
			this.WriteTranslatedDocument(documentEntity, documentEntity.ActiveTranslatedDocument,
				documentEntity.Path, regions, translatedDocumentsElement);

			new TranslationGroupsWriter().Write(
				document, documentEntity.TranslatedDocuments.TranslationGroups, documentEntity.ActiveStandard);
		}

		private XDocument CreateDocument(IDocumentEntity documentEntity)
		{
			this.Document = new XDocument();
			// Version 25 is what DocumentFile.GetVersion parses back. The type is written by name
			// so that DocumentReader can use Enum.Parse on it.
			var documentElement = new XElement("document",
				new XAttribute("version", DocumentConstants.CurrentVersion),
				new XAttribute("type", System.Enum.GetName(typeof(DocumentType), documentEntity.Type)),
				new XElement("properties"),
				new XElement("translated-documents"));

			// Document is set before the writers run because WriteTranslatedDocument passes
			// this.Document to RegionCollectionWriter.
			this.Document.Add(documentElement);
			WriteProperties(documentEntity, documentElement);
			new FontWriter().Write(documentEntity.DefaultLook, documentElement);
			new PaperModelWriter().Write(documentEntity.Page.PaperModel, documentElement);
			new HeaderFooterWriter().Write(documentEntity.Page.PageHeaderFooter, documentElement);
			return this.Document;
		}

        private void WriteTranslatedDocument(IDocumentEntity documentEntity,
            ITranslatedDocumentEntity translatedDocumentEntity,
			string canvasPath, System.Collections.Generic.IEnumerable<IRegion> regions, XElement parent)
		{
			var regionsElement = new XElement("regions");
			// The translation-group attribute is what DocumentXml.GetTranslatedDocumentXPath
			// matches, and what DocumentReader falls back to "Default" without.
			var translatedDocumentElement = new XElement("translated-document",
                new XAttribute("translation-group", translatedDocumentEntity.GroupName),
				regionsElement);

			// The element is attached before the linked regions and regions are written into it.
			parent.Add(translatedDocumentElement);

			var linkedRegionsWriter = new LinkedRegionsWriter(translatedDocumentEntity, translatedDocumentElement);
			linkedRegionsWriter.Write();

            // Regions are written with the entity's ActiveStandard, whichever translated document
            // is being written.
            new RegionCollectionWriter(canvasPath, documentEntity.ActiveStandard,
				this.Document, regionsElement, translatedDocumentEntity.Root.Document.DocumentTranslation, this.DocumentReadWriteType).Write(regions);
		}

        /// <summary>
        /// Uses the property names that DocumentReader.ReadCommon reads back.
        /// </summary>
        private static void WriteProperties(IDocumentEntity documentEntity, XElement parent)
        {
            parent.Element("properties").Add(DocumentXml.NewPropertyElement(
                "DefaultStandard", documentEntity.DefaultStandard.Standard));
            parent.Element("properties").Add(DocumentXml.NewPropertyElement(
                "DefaultLanguage", documentEntity.DefaultStandard.Language));
        }
	}
}
