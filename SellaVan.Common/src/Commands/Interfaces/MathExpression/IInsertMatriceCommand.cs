/*
 * Contract that inserts a matrice with the given row and column counts.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IInsertMatriceCommand : ICommand
	{
		void Execute(int rows, int columns);
	}
}
