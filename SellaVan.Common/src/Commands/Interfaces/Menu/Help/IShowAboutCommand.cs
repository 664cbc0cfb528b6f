/*
 * Stateful contract that shows the About view, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.Help
{
    using SellaVan.Common.Menu;

    public interface IShowAboutCommand : IStatefulCommand
	{
		void Execute();
	}
}
