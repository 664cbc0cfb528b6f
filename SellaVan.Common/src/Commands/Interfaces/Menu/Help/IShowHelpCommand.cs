/*
 * Stateful contract that shows help, executed without any arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.Help
{
    using SellaVan.Common.Menu;

    public interface IShowHelpCommand : IStatefulCommand
	{
		void Execute();
	}
}
