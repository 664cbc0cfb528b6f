/*
 * Snapshots the canvas location and zoom so that an undo can restore them. Do captures XLocation,
 * YLocation and ZoomFactor, and Undo writes them back. Redo does nothing, so the view stays where
 * it is.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.MoveAndResize
{
    public class StoreDocumentPositionAction : IUndoableAction
    {
        public StoreDocumentPositionAction(ICanvasSurface canvasSurface)
        {
            CanvasSurface = canvasSurface;
        }

        private ICanvasSurface CanvasSurface { get; set; }
        private double x;
        private double y;
        private double zoom;

        public void Do()
        {
            x = CanvasSurface.XLocation; y = CanvasSurface.YLocation;
            zoom = CanvasSurface.ZoomFactor;
        }

        public void Undo()
        {
            CanvasSurface.XLocation = x; CanvasSurface.YLocation = y;
            CanvasSurface.ZoomFactor = zoom;
        }

        public void Redo()
        {
        }
    }
}
