/*
 * Factory contract that builds an undoable action from a canvas plus a name, unit type, viewport
 * rectangle and grid visibility.
 */
using System.Windows;
using SellaVan.Common.Drawing;
using SellaVan.Common.Factories;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Actions.Factories.Drawing {
	public interface IDrawingInsertActionFactory : IActionFactory, IFactory {
		IUndoableAction New(ICanvasSurface canvas, string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible);
	}
}
