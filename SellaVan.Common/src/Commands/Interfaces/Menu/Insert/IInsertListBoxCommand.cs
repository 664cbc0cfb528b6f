/*
 * Stateful Insert-menu contract for a list box, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.Insert
{
    using SellaVan.Common.Menu;

    public interface IInsertListBoxCommand : IStatefulCommand
	{
		void Execute();
	}
}
