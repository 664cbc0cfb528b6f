using System.Collections.Generic;
using SellaVan.Common.Actions;

namespace SellaVan.UserActions.History
{
    /// <summary>
    /// Undoable action composed of sub-actions.
    /// BuildAlgorithm performs each sub-action through BuildAction and records it;
    /// undo replays the recorded sub-actions backwards, redo forwards.
    /// </summary>
    public abstract class MetaUserAction : IUndoableAction
    {
        /// <summary>
        /// Performed sub-actions, in the order they were done.
        /// </summary>
        private readonly List<IUndoableAction> actions = new List<IUndoableAction>();

        /// <summary>
        /// Builds the action from sub-actions.
        /// </summary>
        protected abstract void BuildAlgorithm();

        /// <summary>
        /// Performs the sub-action and records it.
        /// </summary>
        protected T BuildAction<T>(T action) where T : IUndoableAction
        {
            action.Do();
            actions.Add(action);
            return action;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            actions.Clear();
            BuildAlgorithm();
        }

        /// <summary>
        /// Performs un-action.
        /// </summary>
        public void Undo()
        {
            for (int i = actions.Count - 1; i >= 0; i--)
            {
                actions[i].Undo();
            }
        }

        /// <summary>
        /// Performs re-action.
        /// </summary>
        public void Redo()
        {
            foreach (var action in actions)
            {
                action.Redo();
            }
        }
    }
}
