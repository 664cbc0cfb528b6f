/*
 * Declares undo history: Do takes an action in, Undo and Redo move by a number of steps, and
 * SetIsSavedState marks the saved point.
 */
using SellaVan.Common.Actions;

namespace SellaVan.Common.Application
{
    public interface IHistoryManager
    {
        bool Edited { get; }

        bool HasUndo { get; }

        bool HasRedo { get; }

        void Do(IAction action);

        void Undo(int steps);

        void Redo(int steps);

        void SetIsSavedState();
    }
}
