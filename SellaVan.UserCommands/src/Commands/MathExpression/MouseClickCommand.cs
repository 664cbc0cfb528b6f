using System.Windows;
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// Command to handle a mouse click into a math expression.
    /// </summary>
    internal class MouseClickCommand : IMouseClickCommand
    {
        /// <summary>
        /// Executes the mouse click command for the math expression.
        /// </summary>
        /// <param name="expression">The region on which the command should operate.</param>
        /// <param name="coordinates">The coordinates of the click.</param>
        public void Execute(IMathExpressionRegion expression, Point coordinates)
        {
            if (expression == null)
            {
                return;
            }

            bool direction;
            IMathToken selectedToken = expression.GetTokenAtLocation(coordinates, out direction);
            if (selectedToken == null)
            {
                // the click was in white-space, there is no token to give focus to
                return;
            }

            new SetEditingLineAction(expression, selectedToken, direction).Do();
        }
    }
}
