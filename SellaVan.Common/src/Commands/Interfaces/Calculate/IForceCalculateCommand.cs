/*
 * Stateful contract that forces calculation of the active sheet or of one given region.
 */
using SellaVan.Common.Regions;
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Calculate
{
    public interface IForceCalculateCommand : IStatefulCommand
    {
        void CalculateActiveSheet();
        void Calculate(IRegion region);
    }
}
