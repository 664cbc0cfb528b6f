/*
 * Reads and writes plain-string region translations. A getter returns the caller's initial value
 * whenever the stored translation is null or empty. One getter reads the general translation and
 * the other reads one for a given document standard; the setter writes only the general
 * translation.
 */
using System;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;

namespace SellaVan.Common.Utils.TranslationAdapters
{
    public static class StringAdapter
    {
        public static string GetTranslation(IDocumentTranslation documentTranslation, Guid regionId, string initialValue)
        {
            string documentValue = documentTranslation.GetTranslation(regionId);
            if (!string.IsNullOrEmpty(documentValue))
            {
                return documentValue;
            }

            return initialValue;
        }

        public static string GetTranslation(IDocumentTranslation documentTranslation, Guid regionId, string initialValue,
                                            DocumentStandard standard)
        {
            string documentValue = documentTranslation.GetTranslation(regionId, standard);
            if (!string.IsNullOrEmpty(documentValue))
            {
                return documentValue;
            }

            return initialValue;
        }

        public static void SetTranslation(IDocumentTranslation documentTranslation, Guid regionId, string value)
        {
            // The value is stored unchanged. Storing an empty string makes later reads fall back
            // to the initial value.
            documentTranslation.SetTranslation(regionId, value);
        }
    }
}
