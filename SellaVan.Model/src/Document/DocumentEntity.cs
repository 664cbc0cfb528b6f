/*
 * Represents one open document whose content exists as several translated documents, one per
 * translation group of document standards. Root and Managers resolve through
 * ActiveTranslatedDocument, which picks the active standard's group or falls back to the default
 * standard's group, creating the group and its document when they are missing. Changing the
 * default or active standard adds groups and translated documents, marks the document edited
 * unless it is loading, and raises the matching event. Initialize creates the history, calculation
 * and translation members that the other members use, so it must run first.
 */
using System;
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.RegionTokens;
using SellaVan.Common.Services.Clipboard;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Document.Model;
using SellaVan.Document.Model.Printing;
using SellaVan.Model.Services.Translations;

namespace SellaVan.Model.Document
{
    public class DocumentEntity : IDocumentEntity
    {
        public void Initialize(IDocumentInfo documentInfo, IDocumentTranslation documentTranslation = null)
        {
            IsLoading = false;
            Info = documentInfo;
            DefaultLook = new Look();
            ApplicationClipboard = Program.Instance.Clipboard;
            Calculation = new DocumentCalculation(this);
            History = new HistoryManager(this);
            Page = new PageGrid();
            Type = DocumentType.Normal;
            TranslatedDocuments = new TranslatedDocumentsManager();
            // TranslatedDocuments must already be set, because the DefaultStandard setter
            // registers a group and a translated document in it. With IsLoading false, the setter
            // also sets standardChangedBeforeSaving.
            DefaultStandard = new DocumentStandard(Program.Instance.Standards.DefaultStandard, Program.Instance.Settings.CultureName);
            DocumentTranslation = documentTranslation ?? new DocumentTranslationManager(this);
            
            // Undoes the edit flag the DefaultStandard setter just raised, so a new document
            // starts unedited.
            standardChangedBeforeSaving = false;
        }

        public IDocumentInfo Info { get; private set; }

        public IPageGrid Page { get; private set; }

        public Common.Application.IHistoryManager History { get; private set; }

        /// <summary>
        /// Reading Root can itself add a translation group and an empty translated document through
        /// ActiveTranslatedDocument.
        /// </summary>
        public Common.Regions.Document.IDocumentRegion Root
        {
            get
            {
                return ActiveTranslatedDocument == null ? null : ActiveTranslatedDocument.Root;
            }
        }

        public Common.Look.ILook DefaultLook { get; private set; }

        public Common.Calculator.IDocumentCalculation Calculation { get; private set; }

        public IApplicationClipboard ApplicationClipboard { get; private set; }

        public IDocumentManagers Managers
        {
            get
            {
                return ActiveTranslatedDocument == null ? null : ActiveTranslatedDocument.Managers;
            }
        }

        public bool IsLoading { get; set; }

        public string Path
        {
            // An empty FileName, as for a document not yet saved, falls back to the
            // DefaultWorksheetLocation setting, so Uri resolution still has a base.
            get { return String.IsNullOrEmpty(Info.FileName) ? Program.Instance.Settings.DefaultWorksheetLocation : Info.FileName; }
        }

        #region IDocumentEntitiy

        event EventHandler historyChanged;

        public event EventHandler HistoryChanged
        {
            add { historyChanged += value; }
            remove { historyChanged -= value; }
        }

        public void RaiseHistoryChanged()
        {
            if (historyChanged != null)
            {
                historyChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Starting with a no-op handler lets saved be invoked without a null check, unlike
        /// historyChanged.
        /// </summary>
        event EventHandler saved = (e, m) => { };

        public event EventHandler DocumentSaved
        {
            add { saved += value; }
            remove { saved -= value; }
        }

        bool standardChangedBeforeSaving;

        public void SetIsSavedState()
        {
            saved(this, EventArgs.Empty);
            standardChangedBeforeSaving = false;
            History.SetIsSavedState();
        }

        /// <summary>
        /// True when a standard changed since the last save or the history manager reports edits.
        /// </summary>
        public bool IsEdited
        {
            get { return standardChangedBeforeSaving || History.Edited; }
        }

        public DocumentType Type { get; set; }

        #endregion

        public IDocumentTranslation DocumentTranslation { get; private set; }

        DocumentStandard defaultStandard;

        public DocumentStandard DefaultStandard
        {
            get
            {
                // While the field is empty, each read builds a new standard from the program
                // default and current culture setting; that value is not stored, so later reads
                // follow changed settings.
                return defaultStandard.IsEmpty ? new DocumentStandard(Program.Instance.Standards.DefaultStandard, Program.Instance.Settings.CultureName) : defaultStandard;
            }
            set
            {
                // Acts only on a different value. It ensures the standard's group and a translated
                // document for it exist, creating a new TranslatedDocumentEntity without copying
                // any regions. It then marks the document edited unless loading and raises
                // DefaultStandardChanged.
                if (defaultStandard != value)
                {
                    defaultStandard = value;
                    GetOrAddTranslatedDocument(TranslatedDocuments.TranslationGroups.GetOrAddGroup(defaultStandard).GroupName);
                    standardChangedBeforeSaving |= !IsLoading;
                    defaultStandardChanged(this, EventArgs.Empty);
                }
            }
        }

        event EventHandler defaultStandardChanged = (e, m) => { };

        public event EventHandler DefaultStandardChanged
        {
            add { defaultStandardChanged += value; }
            remove { defaultStandardChanged -= value; }
        }

        DocumentStandard activeStandard;

        public DocumentStandard ActiveStandard
        {
            get
            {
                return activeStandard.IsEmpty ? DefaultStandard : activeStandard;
            }
            set
            {
                // There is no equality check, so assigning the current standard still marks the
                // document edited and raises ActiveStandardChanged.
                ChangeActiveStandard(value);
            }
        }

        event EventHandler<DocumentStandardChangedEventArgs> activeStandardChanged =
            (e, m) => { };

        public event EventHandler<DocumentStandardChangedEventArgs> ActiveStandardChanged
        {
            add { activeStandardChanged += value; }
            remove { activeStandardChanged -= value; }
        }

        public ITranslatedDocuments TranslatedDocuments { get; private set; }

        public ITranslatedDocumentEntity ActiveTranslatedDocument
        {
            get
            {
                // Uses the field, not ActiveStandard. When no group holds activeStandard, the
                // default standard's group is used and is added if it is missing.
                var group = TranslatedDocuments.TranslationGroups.GetGroup(activeStandard) ?? 
                    TranslatedDocuments.TranslationGroups.GetOrAddGroup(DefaultStandard);

                return GetOrAddTranslatedDocument(group.GroupName);
            }
        }

        /// <summary>
        /// Looks the document up by group name and, when there is none, creates and registers a new
        /// one, so the result is that new document rather than null.
        /// </summary>
        public ITranslatedDocumentEntity GetOrAddTranslatedDocument(string groupName)
        {
            var document = TranslatedDocuments.GetDocument(groupName);

            if (document == null)
            {
                document = new TranslatedDocumentEntity(this, groupName);
                TranslatedDocuments.AddDocument(document);
            }
            return document;
        }

        public Uri GetAbsoluteUri(Uri uri)
        {
            if (uri == null)
            {
                return null;
            }

            if (uri.IsAbsoluteUri)
            {
                return uri;
            }

            var path = Uri.UnescapeDataString(uri.ToString());
            return new Uri(new Uri(Path), path);
        }

        public Uri GetRelativeUri(Uri uri)
        {
            var baseUri = new Uri(Path);
            return baseUri.MakeRelativeUri(uri);
        }

        /// <summary>
        /// Regions are copied into the new root before the linked-region groups, because the group
        /// copy pairs each original region with its copy.
        /// </summary>
        void CopyTranslatedDocument(ITranslatedDocumentEntity otherDocument, string groupName)
        {
            var document = new TranslatedDocumentEntity(this, groupName);
            TranslatedDocuments.AddDocument(document);

            var root = otherDocument.Root;

            var regions = root.RegionCollection;
            var copyOfRegions = new CopyRegions(this)
                                    .Copy(regions, document.Root);

            new CopyRegionGroups(otherDocument.Managers.LinkedRegions,
                                 document.Managers.LinkedRegions)
                                .Copy(regions, copyOfRegions);
        }

        public void MoveStandard(string groupName, DocumentStandard documentStandard)
        {
            // Taken before the move, because the move rewrites the groups that
            // ActiveTranslatedDocument looks up.
            var activeDocument = ActiveTranslatedDocument;
            TranslatedDocuments.TranslationGroups.MoveStandard(groupName, documentStandard);

            var group = TranslatedDocuments.TranslationGroups.GetGroup(documentStandard);
            // Only a group with no translated document gets a copy of the previously active
            // document.
            if (group != null && TranslatedDocuments.GetDocument(group.GroupName) == null)
            {
                CopyTranslatedDocument(activeDocument, group.GroupName);
            }
        }

        /// <summary>
        /// For example, switching to a standard with no group adds a group, copies the default
        /// standard's translated document into it, and raises the event with the old and new
        /// standards. When the group already has a document, only the flag and the event follow.
        /// </summary>
        void ChangeActiveStandard(DocumentStandard newStandard)
        {
            var oldStandard = activeStandard;
            activeStandard = newStandard;

            var group = TranslatedDocuments.TranslationGroups.GetOrAddGroup(activeStandard);
            var translatedDocument = TranslatedDocuments.GetDocument(group.GroupName);

            if (translatedDocument == null)
            {
                var defaultGroup =
                    TranslatedDocuments.TranslationGroups.GetOrAddGroup(DefaultStandard);

                var defaultDocument = GetOrAddTranslatedDocument(defaultGroup.GroupName);

                CopyTranslatedDocument(defaultDocument, group.GroupName);
            }

            // The standard is added to DocumentTranslation only when the
            // ActivateStandardAfterChanging setting is off.
            if (!Program.Instance.Settings.ActivateStandardAfterChanging)
            {
                DocumentTranslation.AddStandard(newStandard);
            }

            standardChangedBeforeSaving |= !IsLoading;
            activeStandardChanged(this,
                new DocumentStandardChangedEventArgs(oldStandard, newStandard));
        }
    }
}
