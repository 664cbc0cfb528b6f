/*
 * Stateful contract that separates regions, executed without any arguments.
 */
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.Region
{
    public interface ISeparateRegionsCommand : IStatefulCommand
    {
        void Execute();
    }
}
