/*
 * Contract that deletes lines forward or back, defaulting to one line when no count is given.
 */
namespace SellaVan.Common.Commands.Interfaces.InsertDeleteLines
{
    public interface IDeleteLinesCommand : ICommand
	{
		void Execute(int lineNumbers = 1);
		void ExecuteBack(int lineNumbers = 1);
	}
}
