/*
 * Factory contract exposing one getter for the stateful command that creates a variable definition
 * without arguments.
 */
namespace SellaVan.Common.Commands.Factories
{
    using SellaVan.Common.Commands.Interfaces.Region;
    using SellaVan.Common.Commands.Interfaces.VariableDefinition;
    using SellaVan.Common.Factories;

	public interface IVariableDefinitionCommandFactory : ICommandFactory, IFactory
	{
		ICreateVariableDefinitionCommand CreateVariableDefinition { get; }
	}
}
