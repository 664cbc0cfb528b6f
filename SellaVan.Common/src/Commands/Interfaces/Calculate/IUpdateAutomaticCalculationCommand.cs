/*
 * Stateful contract that switches automatic calculation on or off through a boolean.
 */
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Calculate
{
    public interface IUpdateAutomaticCalculationCommand : IStatefulCommand
    {
        void Execute(bool automaticCalculation);
    }
}
