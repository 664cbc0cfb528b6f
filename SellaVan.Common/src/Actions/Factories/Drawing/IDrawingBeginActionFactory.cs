/*
 * Factory contract that turns a canvas surface alone into an undoable action.
 */
using SellaVan.Common.Factories;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Actions.Factories.Drawing {
	public interface IDrawingBeginActionFactory : IActionFactory, IFactory {
		IUndoableAction New(ICanvasSurface canvas);
	}
}
