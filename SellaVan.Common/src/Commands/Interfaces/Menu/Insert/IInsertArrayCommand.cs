/*
 * Stateful Insert-menu contract for an array, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.Insert
{
    using SellaVan.Common.Menu;

    public interface IInsertArrayCommand : IStatefulCommand
	{
		void Execute();
	}
}
