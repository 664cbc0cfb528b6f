/*
 * Stateful contract that updates the properties of a given drawing region.
 */
using SellaVan.Common.Menu;
using SellaVan.Common.Regions.Drawing;

namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    public interface IUpdateDrawingPropertiesCommand : IStatefulCommand
    {
        void Execute(IDrawingRegion drawingRegion);
    }
}
