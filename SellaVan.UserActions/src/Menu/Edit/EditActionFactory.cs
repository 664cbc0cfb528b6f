using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.Edit;
using SellaVan.Common.Document;
using SellaVan.Common.Factories;

namespace SellaVan.UserActions.Actions.Menu.Edit
{
    /// <summary>
    /// Factory for Edit Action
    /// </summary>
    [Factory(typeof(IEditMenuActionFactory))]
    public class EditActionFactory : IEditMenuActionFactory
    {
        /// <summary>
        /// Undone the specified document.
        /// </summary>
        /// <param name="document">Interface of Document</param>
        public IUndoAction Undo(IDocumentEntity document)
        {
            return new UndoAction(document);
        }

        /// <summary>
        /// Redo the specified document.
        /// </summary>
        /// <param name="document">Interface of Document</param>
        /// <returns>New Redo Action</returns>
        public IUndoAction Redo(IDocumentEntity document)
        {
            return new RedoAction(document);
        }
    }
}
