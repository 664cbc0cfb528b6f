/*
 * Converts region translations between rich text and the string form kept by IDocumentTranslation.
 * FlowDocument content is saved as XAML through a TextRange and decoded as UTF-8 into a string.
 * Reading reverses this by loading that XAML into a fresh FlowDocument. When no translation is
 * stored, one getter returns the caller's initial document and the standard-specific getter
 * returns null.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Documents;

namespace SellaVan.Common.Utils.TranslationAdapters
{
    public static class FlowDocumentAdapter
    {
        public static FlowDocument GetTranslation(IDocumentTranslation documentTranslation, Guid regionId,
                                                  FlowDocument initialDocument)
        {
            string documentValue = documentTranslation.GetTranslation(regionId);
            // A null and an empty string both mean nothing is stored, so the caller's own document
            // comes back unchanged.
            if (string.IsNullOrEmpty(documentValue))
            {
                return initialDocument;
            }

            return ReadFlowDocument(documentValue);
        }

        public static FlowDocument GetTranslation(IDocumentTranslation documentTranslation, Guid regionId,
                                                  DocumentStandard standard)
        {
            string documentValue = documentTranslation.GetTranslation(regionId, standard);
            if (string.IsNullOrEmpty(documentValue))
            {
                // Unlike the other overload there is no fallback document, so callers must handle
                // null.
                return null;
            }

            return ReadFlowDocument(documentValue);
        }

        public static void SetTranslation(IDocumentTranslation documentTranslation, Guid regionId,
                                          FlowDocument document)
        {
            documentTranslation.SetTranslation(regionId, GenerateValue(document));
        }

        /// <summary>
        /// The string is stored as given, with no XAML conversion. A later standard-specific read
        /// passes it to ReadFlowDocument, so it must already be XAML in UTF-8-compatible text.
        /// </summary>
        public static void SetTranslation(IDocumentTranslation documentTranslation, Guid regionId,
                                          string value, DocumentStandard standard)
        {
            documentTranslation.SetTranslation(regionId, standard, value);
        }

        private static string GenerateValue(FlowDocument document)
        {
            // The range spans the whole document, so every block is saved.
            TextRange contentRange = new TextRange(document.ContentStart, document.ContentEnd);
            using (MemoryStream resultStream = new MemoryStream())
            {
                contentRange.Save(resultStream, DataFormats.Xaml);

                // GetBuffer returns the whole underlying array, which can be longer than the data
                // written. Limiting the decode to Length keeps unused trailing bytes out of the
                // string.
                return Encoding.UTF8.GetString(resultStream.GetBuffer(), 0, (int)resultStream.Length);
            }
        }

        private static FlowDocument ReadFlowDocument(string documentValue)
        {
            using (MemoryStream documentStream = new MemoryStream(Encoding.UTF8.GetBytes(documentValue)))
            {
                FlowDocument result = new FlowDocument();
                // The range covers the empty new document, and Load fills it with the parsed XAML
                // content.
                TextRange contentRange = new TextRange(result.ContentStart, result.ContentEnd);
                contentRange.Load(documentStream, DataFormats.Xaml);

                return result;
            }
        }
    }
}
