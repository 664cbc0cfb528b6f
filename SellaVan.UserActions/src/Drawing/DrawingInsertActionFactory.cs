/*
 * Registered as the IDrawingInsertActionFactory implementation. New forwards the canvas, name,
 * unit type, viewport rectangle and grid flag unchanged into a new DrawingInsertAction.
 */
using System.Windows;
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories.Drawing;
using SellaVan.Common.Drawing;
using SellaVan.Common.Factories;
using SellaVan.Common.Surface;

namespace SellaVan.UserActions.Actions.Drawing
{
    [Factory(typeof(IDrawingInsertActionFactory))]
    public class DrawingInsertActionFactory : IDrawingInsertActionFactory
    {
        public IUndoableAction New(ICanvasSurface canvas, string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible)
        {
            return new DrawingInsertAction(canvas, name, unitType, viewPortRect, isGridVisible);
        }
    }
}
