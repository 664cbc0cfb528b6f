/*
 * Stateful contract that shows the properties view for the math expression region passed to
 * Execute.
 */
namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    using SellaVan.Common.Regions.MathExpression;
    using SellaVan.Common.Commands.Interfaces.MathExpression;
    using SellaVan.Common.Menu;

	public interface IShowMathExpressionPropertiesViewCommand : IStatefulCommand
	{
		void Execute(IMathExpressionRegion mathExpression);
	}
}
