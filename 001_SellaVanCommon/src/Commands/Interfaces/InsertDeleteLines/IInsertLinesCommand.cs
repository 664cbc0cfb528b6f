namespace SellaVan.Common.Commands.Interfaces.InsertDeleteLines
{
    public interface IInsertLinesCommand : ICommand
	{
		void Execute(int lineNumbers);
		void ExecuteEnter(int lineNumbers);
	}
}
