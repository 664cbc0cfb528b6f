/*
 * Applies one look change to a set of looks as a single undoable step. The constructor pairs the
 * change with each look, and each pair gets an undo change built for that look before anything is
 * applied. Do and Redo apply every pair's change in list order; Undo applies every pair's undo.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Actions;
using SellaVan.Common.Look;

namespace SellaVan.UserActions.Actions.Canvas
{
    /// <summary>
    /// Action for changing font of all Look'a
    /// </summary>
    public class ChangeFontAction : IUndoableAction
    {
        private readonly List<UndoableChangeLookAspect> _undoableLookList;

        internal ChangeFontAction(IChangeLook fontChange, IEnumerable<ILook> lookList)
        {
            // ToList builds the pairs once, so every undo is created here and the same pairs serve
            // each later Undo and Redo.
            _undoableLookList = lookList.Select(look => new UndoableChangeLookAspect(fontChange, look)).ToList();
        }

        public void Do()
        {
            Redo();
        }

        public void Undo()
        {
            foreach (var look in _undoableLookList)
            {
                look.Undo();
            }
        }

        public void Redo()
        {
            foreach (var look in _undoableLookList)
            {
                look.Do();
            }
        }
    }

    /// <summary>
    /// Action for undoable change function
    /// </summary>
    public class UndoableChangeLookAspect
    {
        private readonly IChangeLook _undoAspect;
        private readonly IChangeLook _doAspect;
        private readonly ILook _look;

        public UndoableChangeLookAspect(IChangeLook doAspect, ILook look)
        {
            // The undo is created at construction, before Do has applied the change to this look.
            _undoAspect = doAspect.CreateUndo(look);
            _doAspect = doAspect;
            _look = look;
        }

        public void Do()
        {
            _doAspect.Change(_look);
        }

        public void Undo()
        {
            _undoAspect.Change(_look);
        }
    }
}
