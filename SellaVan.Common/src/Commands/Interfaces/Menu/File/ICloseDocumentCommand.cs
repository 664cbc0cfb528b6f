/*
 * Stateful contract that closes a sequence of documents; Cancelled then reports whether the close
 * was cancelled.
 */
using System.Collections.Generic;
using SellaVan.Common.Document;
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Menu.File
{
    public interface ICloseDocumentCommand : IStatefulCommand
    {
        void Execute(IEnumerable<IDocumentEntity> documents);
        bool Cancelled { get; }

    }
}
