/*
 * Contract that handles a mouse click on a math expression region at given coordinates.
 */
using System.Windows;
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.Common.Commands.Interfaces.MathExpression
{
    public interface IMouseClickCommand : ICommand
    {
        void Execute(IMathExpressionRegion expression, Point coordinates);
    }
}
