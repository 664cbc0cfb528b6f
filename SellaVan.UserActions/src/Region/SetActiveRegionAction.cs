/*
 * Makes a region active by focusing it and confirming the canvas selection, as one undoable step.
 * Do creates the ConfirmSelectionAction that Undo and Redo reuse, so Do must run first. Redo
 * confirms again before focusing. Undo reverses only the confirmation, not the focus.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Regions;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Canvas;
using SellaVan.UserActions.Actions.Selection;

namespace SellaVan.UserActions.Actions.Region
{
  public class SetActiveRegionAction : IUndoableAction
  {
    #region Private Properties

    private readonly ICanvasSurface canvas;
    private readonly IRegion activeRegion;
    private ConfirmSelectionAction confirmSelection;

    #endregion

    #region Constructors

    public SetActiveRegionAction(ICanvasSurface canvas, IRegion activeRegion)
    {
      this.canvas = canvas;
      this.activeRegion = activeRegion;
    }

    #endregion

    #region Public Methods

    public void Do()
    {
      this.confirmSelection = new ConfirmSelectionAction(canvas);
      this.activeRegion.Focus();
      this.confirmSelection.Do();
    }

    public void Undo()
    {
      this.confirmSelection.Undo();
    }

    public void Redo()
    {
      this.confirmSelection.Redo();
      this.activeRegion.Focus();
    }
    #endregion
  }
}
