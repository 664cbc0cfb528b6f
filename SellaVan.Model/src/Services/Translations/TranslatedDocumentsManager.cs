/*
 * Holds the list of translated documents, each identified by its group name, together with a
 * translation-groups manager created with it. Lookup, removal and renaming all match on GroupName;
 * lookup and rename act on the first match only, while RemoveDocument drops every match, and
 * AddDocument doesn't check for an existing name.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Model.Document;
using System.Collections.Generic;
using System.Linq;

namespace SellaVan.Model.Services.Translations
{
    internal class TranslatedDocumentsManager : ITranslatedDocuments
    {
        private readonly List<ITranslatedDocumentEntity> translatedDocuments;

        public TranslatedDocumentsManager()
        {
            translatedDocuments = new List<ITranslatedDocumentEntity>();
            TranslationGroups = new TranslationGroupsManager();
        }

        public IEnumerable<ITranslatedDocumentEntity> Documents
        {
            // Returns the backing list itself, so later additions and removals show up through
            // this property.
            get { return translatedDocuments; }
        }

        public void ClearDocuments()
        {
            translatedDocuments.Clear();
        }

        public ITranslatedDocumentEntity GetDocument(string groupName)
        {
            return translatedDocuments.FirstOrDefault(document => document.GroupName == groupName);
        }

        public void AddDocument(ITranslatedDocumentEntity document)
        {
            translatedDocuments.Add(document);
        }

        public void RemoveDocument(string groupName)
        {
            translatedDocuments.RemoveAll(document => document.GroupName == groupName);
        }

        public void RenameDocument(string oldGroupName, string newGroupName)
        {
            var translatedDocument = translatedDocuments.FirstOrDefault(document => document.GroupName == oldGroupName);
            // An unknown old name leaves the list unchanged.
            if (translatedDocument != null)
            {
                translatedDocument.GroupName = newGroupName;
            }
        }

        /// <summary>
        /// Set once in the constructor and can't be replaced from outside.
        /// </summary>
        public ITranslationGroups TranslationGroups { get; private set; }
    }
}
