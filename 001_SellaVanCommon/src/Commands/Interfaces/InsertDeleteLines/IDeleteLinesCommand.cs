namespace SellaVan.Common.Commands.Interfaces.InsertDeleteLines
{
    public interface IDeleteLinesCommand : ICommand
	{
		void Execute(int lineNumbers);
		void ExecuteBack(int lineNumbers);
	}
}
