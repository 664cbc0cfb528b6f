/*
 * Stateful contract for inserting a block, executed without any arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Block
{
    using SellaVan.Common.Menu;

    public interface IInsertBlockCommand : IStatefulCommand
	{
		void Execute();
	}
}
