/*
 * Stateful contract that creates a variable definition, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.VariableDefinition
{
    using SellaVan.Common.Menu;

    public interface ICreateVariableDefinitionCommand : IStatefulCommand
	{
		void Execute();
	}
}
