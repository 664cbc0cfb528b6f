using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// Command to put the editing line at the end of a math expression.
    /// </summary>
    internal class SetEditingLineCommand : ISetEditingLineCommand
    {
        public void Execute(IMathExpressionRegion expression)
        {
            new SetEditingLineAction(expression, expression.TokenContainer.Tokens.Last, false).Do();
        }
    }
}
