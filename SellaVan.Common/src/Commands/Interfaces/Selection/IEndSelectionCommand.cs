/*
 * Contract that ends the current selection, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.Selection
{
    public interface IEndSelectionCommand : ICommand
	{
		void Execute();
	}
}
