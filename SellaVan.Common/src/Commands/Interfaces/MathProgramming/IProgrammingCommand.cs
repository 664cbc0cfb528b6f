/*
 * Stateful contract executed with a ProgrammingRegionType, which selects the kind of programming
 * region it handles.
 */
namespace SellaVan.Common.Commands.Interfaces.MathProgramming
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Commands.Interfaces.Reference;
    using SellaVan.Common.Regions.MathProgramming;
    using SellaVan.Common.Regions.Reference;

	public interface IProgrammingCommand : IStatefulCommand
	{
		void Execute(ProgrammingRegionType type);
	}
}
