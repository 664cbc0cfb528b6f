/*
 * Handles the insertion-line toggle in the active math expression. When the editing line starts
 * with a symbol token, it runs a SpacebarAction instead. Both actions run directly, outside the
 * document history.
 */
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    internal class ToggleInsertionLineCommand : IToggleInsertionLineCommand
    {
        #region Public Methods

        public void Execute()
        {
            // The result is used without a null check, so the active region must be a math
            // expression region.
            var expression = MathExpressionHelper.MathExpression;

            if (expression.EditingLine.Tokens.First is ISymbolToken)
            {
                new SpacebarAction(expression).Do();
                return;
            }

            new ToggleInsertionLineAction(expression).Do();
        }

        #endregion Public Methods
    }
}
