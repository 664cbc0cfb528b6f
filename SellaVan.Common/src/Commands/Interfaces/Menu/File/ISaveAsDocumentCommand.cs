/*
 * Stateful contract that saves a sequence of documents under new names, given as IDocumentEntity
 * values.
 */
using System.Collections.Generic;
using SellaVan.Common.Document;
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Menu.File
{
    public interface ISaveAsDocumentCommand : IStatefulCommand
    {
        void Execute(IEnumerable<IDocumentEntity> documents);
    }
}
