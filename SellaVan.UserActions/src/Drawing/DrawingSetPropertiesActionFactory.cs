/*
 * Registered as the IDrawingSetPropertiesActionFactory implementation. New wraps the target
 * drawing region and its new name, unit type, viewport rectangle and grid flag in a
 * DrawingSetPropertiesAction.
 */
using System.Windows;
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories.Drawing;
using SellaVan.Common.Drawing;
using SellaVan.Common.Factories;
using SellaVan.Common.Regions.Drawing;

namespace SellaVan.UserActions.Actions.Drawing
{
    [Factory(typeof(IDrawingSetPropertiesActionFactory))]
    public class DrawingSetPropertiesActionFactory : IDrawingSetPropertiesActionFactory
    {
        public IUndoableAction New(IDrawingRegion drawingRegion, string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible)
        {
            return new DrawingSetPropertiesAction(drawingRegion, name, unitType, viewPortRect, isGridVisible);
        }
    }
}
