/*
 * Contract that toggles the insertion line, executed without any arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IToggleInsertionLineCommand : ICommand
	{
		void Execute();
	}
}
