/*
 * Exposes commands to delete lines, insert lines and expand the document, as read-only properties.
 */
using SellaVan.Common.Commands.Interfaces.InsertDeleteLines;

namespace SellaVan.Common.Commands.Factories
{
    public interface IInsertDeleteLinesCommandFactory : ICommandFactory
    {
        IDeleteLinesCommand Delete { get; }

        IInsertLinesCommand Insert { get; }

        IExpandDocumentCommand Expand { get; }
    }
}
