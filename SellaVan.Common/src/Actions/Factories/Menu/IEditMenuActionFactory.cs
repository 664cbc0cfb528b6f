/*
 * Builds undo and redo actions for a given document; both methods return the same IUndoAction
 * type.
 */
using SellaVan.Common.Actions.Interfaces.Menu.Edit;
using SellaVan.Common.Document;

namespace SellaVan.Common.Actions.Factories.Menu
{
    public interface IEditMenuActionFactory : IActionFactory
    {
        IUndoAction Undo(IDocumentEntity document);

        IUndoAction Redo(IDocumentEntity document);
    }
}
