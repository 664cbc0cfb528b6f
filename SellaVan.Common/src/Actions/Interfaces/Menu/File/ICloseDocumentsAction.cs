/*
 * Declares a close action that exposes the documents it handles and whether closing was cancelled.
 */
using System.Collections.Generic;
using SellaVan.Common.Document;

namespace SellaVan.Common.Actions.Interfaces.Menu.File
{
    public interface ICloseDocumentsAction : IAction
    {
        IEnumerable<IDocumentEntity> Documents { get; }

        bool Cancelled { get; }
    }
}
