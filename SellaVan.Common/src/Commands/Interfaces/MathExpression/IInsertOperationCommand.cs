/*
 * Stateful contract that inserts an Operation value into a math expression.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    using SellaVan.Common.Menu;
    using SellaVan.Common.Commands.Interfaces.MathExpression;
    using SellaVan.Common.Regions.MathExpression;

	public interface IInsertOperationCommand : IStatefulCommand
	{
		void Execute(Operation operation);
	}
}
