/*
 * Contract that applies an IResultFormat to the result of a given math expression region.
 */
namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    using SellaVan.Common.Regions.MathExpression.Areas;
    using SellaVan.Common.Regions.MathExpression;

	public interface ISetResultFormatCommand : ICommand
	{
		void Execute(IMathExpressionRegion expression, IResultFormat resultFormat);
	}
}
