/*
 * Contract for the spacebar in a math expression, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface ISpacebarCommand : ICommand
	{
		void Execute();
	}
}
