/*
 * Factory contract for text-region creation actions on a canvas with a given look; one overload
 * also takes default text and the other omits it.
 */
using SellaVan.Common.Actions.Interfaces;
using SellaVan.Common.Factories;
using SellaVan.Common.Look;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Actions.Factories {
	public interface ICreateTextRegionActionFactory : IActionFactory, IFactory {
		ICreateTextRegionMetaAction New(ICanvasSurface canvas, string defaultText, ILook look);
		ICreateTextRegionMetaAction New(ICanvasSurface canvas, ILook look);
	}
}
