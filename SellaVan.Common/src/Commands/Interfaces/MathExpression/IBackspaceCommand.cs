/*
 * Contract for backspace in a math expression, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IBackspaceCommand : ICommand
	{
		void Execute();
	}
}
