/*
 * An undoable step that focuses the canvas cross cursor. Undo refocuses the region that was active
 * when the action was constructed, and Redo refocuses the region that became active right after
 * Do.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.CrossCursor
{
    class SetActiveCursorAction : IUndoableAction
    {
        private readonly ICanvasSurface canvas;
        private readonly IRegion oldActiveRegion;
        private IRegion currentActiveRegion;

        public SetActiveCursorAction(ICanvasSurface canvas)
        {
            this.canvas = canvas;
            // Captured in the constructor, so the action must be built before the focus changes.
            oldActiveRegion = this.canvas.ActiveRegion;
        }

        public void Do()
        {
            canvas.CrossCursor.Focus();
            // Read after Focus, so it records whatever actually became active.
            currentActiveRegion = canvas.ActiveRegion;
        }

        public void Undo()
        {
            oldActiveRegion.Focus();
        }

        public void Redo()
        {
            currentActiveRegion.Focus();
        }
    }
}
