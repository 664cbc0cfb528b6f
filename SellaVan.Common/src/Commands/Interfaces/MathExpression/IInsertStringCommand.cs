/*
 * Contract that takes one char per Execute and exposes the math expression region it works on.
 */
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IInsertStringCommand : ICommand
    {
        IMathExpressionRegion Expression { get; }
        void Execute(char c);
    }
}
