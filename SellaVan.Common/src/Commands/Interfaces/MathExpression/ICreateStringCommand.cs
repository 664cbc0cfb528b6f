/*
 * Contract that creates a string in a math expression, taking no arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface ICreateStringCommand : ICommand
	{
		void Execute();
	}
}
