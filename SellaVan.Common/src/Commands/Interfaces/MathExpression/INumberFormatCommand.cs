/*
 * Contract for number formatting in a math expression, taking no arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface INumberFormatCommand : ICommand
	{
		void Execute();
	}
}
