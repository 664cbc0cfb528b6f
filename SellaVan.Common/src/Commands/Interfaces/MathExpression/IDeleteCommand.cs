/*
 * Contract for delete in a math expression, executed without arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IDeleteCommand : ICommand
	{
		void Execute();
	}
}
