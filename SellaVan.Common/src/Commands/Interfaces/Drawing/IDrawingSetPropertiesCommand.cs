/*
 * Contract that applies the same settings as drawing insertion (name, unit type, viewport, grid
 * visibility) to an existing drawing region.
 */
using System.Windows;

namespace SellaVan.Common.Commands.Interfaces.Drawing
{
    using SellaVan.Common.Drawing;
    using SellaVan.Common.Regions.Drawing;

    public interface IDrawingSetPropertiesCommand : ICommand
	{
		void Execute(IDrawingRegion drawingRegion, string name, DrawingUnitType unitType, Rect viewPortRect, bool isGridVisible);
	}
}
