/*
 * Tracks the open documents and which one is active, and creates documents from a file name or a
 * template. Documents can also be activated and removed. The two Initialize overloads take the
 * info and view managers. File names can be locked and unlocked, and SetDocumentsStandard applies
 * one standard across documents.
 */
using System;
using System.Collections.Generic;
using SellaVan.Common.Services;

namespace SellaVan.Common.Document
{
    public interface IDocumentEntityManager
    {
        void Initialize(IDocumentInfoManager infoManager);
        void Initialize(IDocumentViewManager viewManager);

        IEnumerable<IDocumentEntity> All { get; }
        event EventHandler ActiveDocumentChanged;
        IDocumentEntity ActiveDocument { get; }

        IDocumentEntity New(string fileName);
        IDocumentEntity NewFromTemplate(string templateFileName);
        void Activate(IDocumentEntity documentEntity);
        void Remove(IDocumentEntity documentEntity);
        string GenerateNewName();

        void Lock(string fileName);
        void Unlock(string fileName);
        IDocumentEntityUnlocker GetUnlocker(string fileName);

        void SetDocumentsStandard(DocumentStandard standard, bool alwaysSet);

        event EventHandler DocumentsStandardChanged;
    }
}
