/*
 * Registered as the IDrawingEndActionFactory implementation; New returns a fresh drawing-end
 * composite action per call.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories.Drawing;
using SellaVan.Common.Factories;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Drawing
{
    [Factory(typeof(IDrawingEndActionFactory))]
    public class DrawingEndActionFactory : IDrawingEndActionFactory
    {
        public IUndoableAction New(ICanvasSurface canvas)
        {
            return new DrawingEndAction(canvas);
        }
    }
}
