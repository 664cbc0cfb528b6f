/*
 * Declares what an open document exposes: its root region, page grid, undo history, calculation,
 * default look, clipboard and per-document managers, together with loading, path and edit state.
 * The translation side adds a default and an active standard, each with its own change event, and
 * translated documents looked up or created by group name. URIs can be converted between absolute
 * and relative forms for the document.
 */
using System;
using SellaVan.Common.Application;
using SellaVan.Common.Calculator;
using SellaVan.Common.Events.Arguments;
using SellaVan.Common.Look;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Services.Clipboard;
using SellaVan.Common.Surface;
using SellaVan.Common.Document.Translations;

namespace SellaVan.Common.Document
{
    public interface IDocumentEntity
    {
        IDocumentInfo Info { get; }
        IPageGrid Page { get; }
        IHistoryManager History { get; }
        IDocumentRegion Root { get; }
        ILook DefaultLook { get; }
        IDocumentCalculation Calculation { get; }
        IApplicationClipboard ApplicationClipboard { get; }
        IDocumentManagers Managers { get; }

        bool IsLoading { get; set; }
        string Path { get; }
        bool IsEdited { get; }

        DocumentType Type { get; set; }

        #region DocumentTranslation
        IDocumentTranslation DocumentTranslation { get; }
        #endregion

        #region Translated documents

        DocumentStandard DefaultStandard { get; set; }
        event EventHandler DefaultStandardChanged;

        DocumentStandard ActiveStandard { get; set; }
        event EventHandler<DocumentStandardChangedEventArgs> ActiveStandardChanged;

        ITranslatedDocuments TranslatedDocuments { get; }
        ITranslatedDocumentEntity ActiveTranslatedDocument { get; }

        ITranslatedDocumentEntity GetOrAddTranslatedDocument(string groupName);
        void MoveStandard(string groupName, DocumentStandard documentStandard);

        #endregion

        event EventHandler HistoryChanged;
        /// <summary>
        /// Events can only be raised from inside the implementing type, so this method is how other
        /// code fires HistoryChanged.
        /// </summary>
        void RaiseHistoryChanged();

        event EventHandler DocumentSaved;
        /// <summary>
        /// SetIsSavedState has no event of its own here; DocumentSaved is the event declared for
        /// saves.
        /// </summary>
        void SetIsSavedState();

        System.Uri GetAbsoluteUri(System.Uri uri);
        System.Uri GetRelativeUri(System.Uri uri);
    }
}
