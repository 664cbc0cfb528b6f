using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.Edit;
using SellaVan.Common.Document;

namespace SellaVan.UserActions.Actions.Menu.Edit
{
    /// <summary>
    /// Redo action
    /// </summary>
    internal class RedoAction : IUndoAction
    {
        /// <summary>
        /// Document entity
        /// </summary>
        private readonly IDocumentEntity documentEntity;

        /// <summary>
        /// Initializes of RedoAction
        /// </summary>
        /// <param name="documentEntity">New redo document</param>
        public RedoAction(IDocumentEntity documentEntity)
        {
            this.documentEntity = documentEntity;
        }

        /// <summary>
        /// Redo the document to next level
        /// </summary>
        public void Do()
        {
            documentEntity.History.Redo(1);
        }
    }
}
