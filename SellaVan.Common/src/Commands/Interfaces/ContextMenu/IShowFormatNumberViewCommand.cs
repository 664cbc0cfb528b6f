/*
 * Stateful contract that shows the number-format view for a given math expression region.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.ContextMenu
{
    public interface IShowFormatNumberViewCommand : IStatefulCommand
    {
        void Execute(IMathExpressionRegion mathExpression);
    }
}
