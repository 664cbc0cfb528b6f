/*
 * Exposes calculation commands as read-only properties: automatic calculation switching, forced
 * calculation, calculation and abort.
 */
using SellaVan.Common.Commands.Interfaces.Calculate;

namespace SellaVan.Common.Commands.Factories
{
    public interface ICalculateCommandFactory : ICommandFactory
    {
        IUpdateAutomaticCalculationCommand UpdateAutomaticCalculation { get; }

        IForceCalculateCommand ForceCalculate { get; }

        ICalculateCommand Calculate { get; }

        ICalculationAbortCommand CalculationAbort { get; }
    }
}
