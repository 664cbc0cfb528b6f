/*
 * Stateful contract that selects all regions, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Region
{
    using SellaVan.Common.Menu;

    public interface ISelectAllRegionsCommand : IStatefulCommand
	{
		void Execute();
	}
}
