/*
 * Takes two snapshots of the canvas's active region and selected regions. The first is taken when
 * the action is built and the second when Do runs, so the action must be created before the
 * selection changes and Do called after. Do only reads the canvas. Undo and Redo both go through
 * Restore with one snapshot or the other.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Selection
{
    /// <summary>
    /// Stores the active region and the selected regions when created and when done;
    /// undo brings back the first, redo the second.
    /// </summary>
    public class ConfirmSelectionAction : IUndoableAction
    {
        private readonly ICanvasSurface canvas;

        private readonly IRegion oldActiveRegion;
        private readonly IRegion[] oldSelection;

        private IRegion newActiveRegion;
        private IRegion[] newSelection;

        public ConfirmSelectionAction(ICanvasSurface canvas)
        {
            this.canvas = canvas;
            oldActiveRegion = canvas.ActiveRegion;
            // ToArray copies the manager's current regions into a new array, so later changes to
            // the selection leave this snapshot as it is.
            oldSelection = canvas.Selection.SelectionBoundsManager.Regions.ToArray();
        }

        public void Do()
        {
            // Redo reads these two fields, so Do must have run before Redo is called.
            newActiveRegion = canvas.ActiveRegion;
            newSelection = canvas.Selection.SelectionBoundsManager.Regions.ToArray();
        }

        public void Undo()
        {
            Restore(oldActiveRegion, oldSelection);
        }

        public void Redo()
        {
            Restore(newActiveRegion, newSelection);
        }

        private void Restore(IRegion activeRegion, IEnumerable<IRegion> selection)
        {
            // A null active region is skipped, so focus stays where it is, but the stored
            // selection is still applied.
            if (activeRegion != null)
            {
                activeRegion.Focus();
            }
            canvas.Selection.SelectionBoundsManager.SelectRegions(selection);
        }
    }
}
