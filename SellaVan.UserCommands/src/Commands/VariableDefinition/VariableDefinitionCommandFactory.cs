/*
 * Registered under IVariableDefinitionCommandFactory. Each read of CreateVariableDefinition builds
 * a new CreateVariableDefinitionCommand, so no instance is shared.
 */
namespace SellaVan.UserCommands.Commands.VariableDefinition
{
    using SellaVan.Common.Commands.Factories;
    using SellaVan.Common.Commands.Interfaces.VariableDefinition;
    using SellaVan.Common.Factories;

    [FactoryAttribute(typeof(IVariableDefinitionCommandFactory))]
    class VariableDefinitionCommandFactory : IVariableDefinitionCommandFactory
    {
        public ICreateVariableDefinitionCommand CreateVariableDefinition { get { return new CreateVariableDefinitionCommand(); } }
    }
}
