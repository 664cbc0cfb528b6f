using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Edit;
using SellaVan.Common.Document;

namespace SellaVan.UserActions.Actions.Menu.Edit
{
    /// <summary>
    /// Undo action
    /// </summary>
    internal class UndoAction : IUndoAction
    {
        /// <summary>
        /// Document entity
        /// </summary>
        private readonly IDocumentEntity documentEntity;

        /// <summary>
        /// Initializes of UndoAction
        /// </summary>
        /// <param name="documentEntity">New undo document</param>
        public UndoAction(IDocumentEntity documentEntity)
        {
            this.documentEntity = documentEntity;
        }

        /// <summary>
        /// Undo the document to previous level
        /// </summary>
        public void Do()
        {
            documentEntity.History.Undo(1);
        }
    }
}
