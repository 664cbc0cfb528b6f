/*
 * Registered through FactoryAttribute under IProgrammingCommandFactory. Each read of Programming
 * builds a new ProgrammingCommand, so no instance is shared between callers.
 */
namespace SellaVan.UserCommands.Commands.MathProgramming
{
    using SellaVan.Common.Commands.Factories;
    using SellaVan.Common.Commands.Interfaces.MathProgramming;
    using SellaVan.Common.Factories;

    [FactoryAttribute(typeof(IProgrammingCommandFactory))]
    class ProgrammingCommandFactory : IProgrammingCommandFactory
    {
        public IProgrammingCommand Programming { get { return new ProgrammingCommand(); } }
    }
}
