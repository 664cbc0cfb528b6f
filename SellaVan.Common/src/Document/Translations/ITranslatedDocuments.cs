/*
 * Holds translated documents, which are looked up, added, removed and renamed by group name. It
 * also exposes the translation groups that link group names to standards.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Document.Translations
{
    public interface ITranslatedDocuments
    {
        IEnumerable<ITranslatedDocumentEntity> Documents { get; }

        void ClearDocuments();
        
        ITranslatedDocumentEntity GetDocument(string groupName);
        void AddDocument(ITranslatedDocumentEntity document);
        void RemoveDocument(string groupName);
        void RenameDocument(string oldGroupName, string newGroupName);

        ITranslationGroups TranslationGroups { get; }
    }
}
