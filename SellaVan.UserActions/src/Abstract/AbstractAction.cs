using SellaVan.Common.Actions;

namespace SellaVan.UserActions.Actions.Abstract
{
    /// <summary>
    /// Abstract undoable action.
    /// Builds commands queue from specified delegates.
    /// </summary>
    class AbstractAction : IUndoableAction
    {
        /// <summary>
        /// Queue.
        /// </summary>
        private readonly ActionDelegate doAction;

        /// <summary>
        /// Undo queue.
        /// </summary>
        private readonly ActionDelegate undoAction;

        /// <summary>
        /// Redo queue.
        /// </summary>
        private readonly ActionDelegate redoAction;

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractAction"/> class.
        /// </summary>
        /// <param name="doAction">A command queue to execute.</param>
        /// <param name="undoAction">A command queue to undo perform.</param>
        /// <param name="redoAction">A command queue to redo perform.</param>
        public AbstractAction(ActionDelegate doAction, ActionDelegate undoAction, ActionDelegate redoAction)
        {
            this.doAction = doAction;
            this.undoAction = undoAction;
            this.redoAction = redoAction;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AbstractAction"/> class.
        /// </summary>
        /// <param name="doAction">A command queue to execute.</param>
        /// <param name="undoAction">A command queue to undo perform.</param>
        public AbstractAction(ActionDelegate doAction, ActionDelegate undoAction)
            : this(doAction, undoAction, doAction)
        {
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            this.doAction();
        }

        /// <summary>
        /// Performs un-action.
        /// </summary>
        public void Undo()
        {
            this.undoAction();
        }

        /// <summary>
        /// Performs re-action.
        /// </summary>
        public void Redo()
        {
            this.redoAction();
        }
    }
}
