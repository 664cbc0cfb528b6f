/*
 * Contract that converts to a Greek symbol, executed without any arguments.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IConvertToGreekSymbolCommand : ICommand
	{
		void Execute();
	}
}
