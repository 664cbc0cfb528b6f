/*
 * Contract that sets the editing line for a given math expression region.
 */
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface ISetEditingLineCommand : ICommand
    {
        void Execute(IMathExpressionRegion expression);
    }
}
