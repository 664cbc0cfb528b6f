/*
 * Factory contract with a single getter for the programming command, whose Execute takes a
 * ProgrammingRegionType.
 */
namespace SellaVan.Common.Commands.Factories
{
    using SellaVan.Common.Commands.Interfaces.MathProgramming;
    using SellaVan.Common.Factories;

	public interface IProgrammingCommandFactory : ICommandFactory, IFactory
	{
		IProgrammingCommand Programming { get; }
	}
}
