/*
 * Stateful View-menu contract that refreshes the view, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.View
{
    using SellaVan.Common.Menu;

    public interface IRefreshCommand : IStatefulCommand
	{
		void Execute();
	}
}
