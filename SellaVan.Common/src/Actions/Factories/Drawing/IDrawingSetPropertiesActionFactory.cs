/*
 * Takes the same settings as the insert factory, but applies them to an existing drawing region
 * rather than a canvas, and yields an undoable action.
 */
using System.Windows;
using SellaVan.Common.Drawing;
using SellaVan.Common.Factories;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Actions.Factories.Drawing {
	public interface IDrawingSetPropertiesActionFactory : IActionFactory, IFactory {
		IUndoableAction New(IDrawingRegion drawingRegion, string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible);
	}
}
