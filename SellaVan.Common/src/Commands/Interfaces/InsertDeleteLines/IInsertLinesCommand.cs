/*
 * Contract that inserts lines, defaulting to one, through Execute or the Enter variant.
 */
namespace SellaVan.Common.Commands.Interfaces.InsertDeleteLines
{
    public interface IInsertLinesCommand : ICommand
	{
		void Execute(int lineNumbers = 1);
		void ExecuteEnter(int lineNumbers = 1);
	}
}
