/*
 * Registered through the Factory attribute as the IDrawingBeginActionFactory implementation. Each
 * New call returns a fresh drawing-begin composite action for the given canvas.
 */
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories.Drawing;
using SellaVan.Common.Factories;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Drawing
{
    [Factory(typeof(IDrawingBeginActionFactory))]
    public class DrawingBeginActionFactory : IDrawingBeginActionFactory
    {
        public IUndoableAction New(ICanvasSurface canvas)
        {
            return new DrawingBeginAction(canvas);
        }
    }
}
