/*
 * Stateful contract that updates the properties of a given list box region.
 */
using SellaVan.Common.Menu;
using SellaVan.Common.Regions.MathControl;

namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    public interface IUpdateListBoxPropertiesCommand : IStatefulCommand
    {
        void Execute(IListBoxRegion listBoxRegion);
    }
}
