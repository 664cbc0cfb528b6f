/*
 * Stateful contract that inserts a page break, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Printing
{
    using SellaVan.Common.Menu;
    using Common.Commands;

    public interface IInsertPageBreakCommand : IStatefulCommand
	{
		void Execute();
	}
}
