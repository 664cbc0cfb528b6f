/*
 * Contract that handles an arrow key in a math expression and exposes the expression region it
 * affects.
 */
using System.Windows.Input;
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IArrowKeysCommand : ICommand
    {
        IMathExpressionRegion Expression { get; }
        void Execute(ArrowKeys key);
    }
}
