/*
 * Extends the view provider with an active document and an event raised when it changes, and with
 * creating, activating and removing views keyed by document entity.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Surface;
using System;

namespace SellaVan.Common.Services
{
    public interface IDocumentViewManager : IDocumentViewProvider
    {
        event EventHandler ActiveDocumentChanged;
        IDocumentView ActiveDocument { get; }

        IDocumentView NewDocument(IDocumentEntity documentEntity);
        void ActivateDocument(IDocumentEntity documentEntity);
        void RemoveDocument(IDocumentEntity documentEntity);
    }
}
