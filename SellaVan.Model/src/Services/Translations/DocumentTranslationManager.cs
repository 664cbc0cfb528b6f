/*
 * Stores translated text for a document, keyed first by region id and then by document standard,
 * and tracks which standards have been registered. A lookup falls back from the requested standard
 * to the document's default standard and then to an empty string; the overloads without a standard
 * use the document's active standard. Setting a translation registers its standard through
 * AddStandard, which fills that standard into each existing region from the region's
 * default-standard text or else from its first entry. TranslationChanged fires only when a caller
 * invokes RaiseTranslationChanged.
 */
using System;
using System.Collections.Generic;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using System.Linq;
using SellaVan.Common.Events.Arguments;

namespace SellaVan.Model.Services.Translations
{
    internal class DocumentTranslationManager : IDocumentTranslation
    {
        /// <summary>
        /// The owning document supplies DefaultStandard and ActiveStandard, and both are read at
        /// call time, not cached.
        /// </summary>
        private IDocumentEntity DocumentEntity { get; set; }
        public IEnumerable<DocumentStandard> TranslatedStandards
        {
            get { return translatedStandards; }
        }

        private readonly Dictionary<Guid, Dictionary<DocumentStandard, string>> translations = new Dictionary<Guid, Dictionary<DocumentStandard, string>>();
        private readonly HashSet<DocumentStandard> translatedStandards = new HashSet<DocumentStandard>();
        
        public DocumentTranslationManager(IDocumentEntity documentEntity)
        {
            DocumentEntity = documentEntity;
        }

        public void ClearTranslations()
        {
            // Only the text is cleared; translatedStandards keeps the standards registered so far.
            translations.Clear();
        }

        public void ClearTranslation(Guid regionId)
        {
            translations.Remove(regionId);
        }

        public IDictionary<DocumentStandard, string> GetTranslations(Guid regionId)
        {
            Dictionary<DocumentStandard, string> results;
            // An existing region returns its live inner dictionary, so edits made by the caller
            // change the stored text; an unknown region gets a new empty dictionary that is not
            // stored.
            return !translations.TryGetValue(regionId, out results) ? new Dictionary<DocumentStandard, string>() : results;
        }

        public string GetTranslation(Guid regionId, DocumentStandard standard)
        {
            Dictionary<DocumentStandard, string> results;
            string res;
            if (translations.TryGetValue(regionId, out results) && results.TryGetValue(standard, out res))
            {
                return res;
            }

            // For example, asking for standard S when only the default D has text returns D's
            // text; if D also has none, the recursive call has standard equal to D and returns an
            // empty string, which ends the recursion.
            return standard == DocumentEntity.DefaultStandard ? string.Empty : GetTranslation(regionId, DocumentEntity.DefaultStandard);
        }

        public string GetTranslation(Guid regionId)
        {
            return GetTranslation(regionId, DocumentEntity.ActiveStandard);
        }

        public void SetTranslation(Guid regionId, DocumentStandard standard, string value)
        {
            Dictionary<DocumentStandard, string> results;
            if (!translations.TryGetValue(regionId, out results))
            {
                results = new Dictionary<DocumentStandard, string>();
                translations.Add(regionId, results);
            }

            // A second set for the same region and standard overwrites the first value.
            results[standard] = value;
            AddStandard(standard);
        }

        public void SetTranslation(Guid regionId, string value)
        {
            SetTranslation(regionId, DocumentEntity.ActiveStandard, value);
        }

        public void CopyTranslation(Guid regionIdFrom, Guid regionIdTo)
        {
            // This local name hides the field; it holds the source region's live dictionary, or an
            // empty one for an unknown region, in which case nothing is copied.
            var translations = GetTranslations(regionIdFrom);
            foreach (var translation in translations)
            {
                SetTranslation(regionIdTo, translation.Key, translation.Value);
            }
        }

        /// <summary>
        /// Starting with an empty handler means raising the event never needs a null check.
        /// </summary>
        public event EventHandler<DocumentStandardChangedEventArgs> TranslationChanged = (e, g) => { };

        public void RaiseTranslationChanged(DocumentStandardChangedEventArgs eventArgs)
        {
            TranslationChanged(this, eventArgs);
        }

        public void AddStandard(DocumentStandard standard)
        {
            if (translatedStandards.Contains(standard))
            {
                return;
            }

            // Region A {D:"x"} gains S:"x", region B {T:"y"} gains S:"y" from its first enumerated
            // entry, and an empty region gets nothing. Only inner dictionaries change, so the lazy
            // query over the outer one stays valid during the loop.
            var regionsToUpdate = translations.Select(translationPair => translationPair.Value).Where(regionTranslations => !regionTranslations.ContainsKey(standard));
            foreach (var regionTranslations in regionsToUpdate)
            {
                if (regionTranslations.ContainsKey(DocumentEntity.DefaultStandard))
                {
                    regionTranslations.Add(standard, regionTranslations[DocumentEntity.DefaultStandard]);
                }
                else if (regionTranslations.Count > 0)
                {
                    regionTranslations.Add(standard, regionTranslations.First().Value);
                }
            }

            // The standard is marked as registered only after the regions are seeded, and later
            // calls return early.
            translatedStandards.Add(standard);
        }

        public void RemoveStandard(DocumentStandard standard)
        {
            if (!translatedStandards.Contains(standard))
            {
                return;
            }

            translatedStandards.Remove(standard);
            // A standard that was never registered is left in every region, because of the early
            // return above.
            var regionsToUpdate = translations.Select(translationPair => translationPair.Value).Where(regionTranslations => regionTranslations.ContainsKey(standard));
            foreach (var regionTranslations in regionsToUpdate)
            {
                regionTranslations.Remove(standard);
            }
        }
    }
}
