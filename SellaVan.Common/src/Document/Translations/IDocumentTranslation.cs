/*
 * Stores translated text per region, keyed by region id and document standard, and lists the
 * standards that have translations. Overloads without a standard argument use a standard chosen by
 * the implementation. Text can be read, set, copied between regions and cleared per region or for
 * all regions. Standards are added and removed, and TranslationChanged reports changes, which
 * outside code raises through RaiseTranslationChanged.
 */
using System;
using System.Collections.Generic;
using SellaVan.Common.Events.Arguments;

namespace SellaVan.Common.Document.Translations
{
    public interface IDocumentTranslation
    {
        IEnumerable<DocumentStandard> TranslatedStandards { get; }

        void ClearTranslations();
        void ClearTranslation(Guid regionId);

        IDictionary<DocumentStandard, string> GetTranslations(Guid regionId);
        string GetTranslation(Guid regionId, DocumentStandard standard);
        string GetTranslation(Guid regionId);
        void SetTranslation(Guid regionId, DocumentStandard standard, string value);
        void SetTranslation(Guid regionId, string value);
        void CopyTranslation(Guid regionIdFrom, Guid regionIdTo);

        event EventHandler<DocumentStandardChangedEventArgs> TranslationChanged;
        void RaiseTranslationChanged(DocumentStandardChangedEventArgs eventArgs);

        void AddStandard(DocumentStandard standard);
        void RemoveStandard(DocumentStandard standard);
    }
}
