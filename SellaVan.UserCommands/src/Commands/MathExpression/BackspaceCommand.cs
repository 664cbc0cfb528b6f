/*
 * Handles a backspace in the current math expression by pushing one of two undoable actions into
 * the document history, picked by whether the editing line has its result selected.
 */
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// Command for backspaces in math expressions.
    /// </summary>
    internal class BackspaceCommand: IBackspaceCommand
    {
        /// <summary>
        /// Execute the command.
        /// </summary>
        public void Execute()
        {
            ICanvasSurface canvas = MathExpressionHelper.CanvasSurface;
            IMathExpressionRegion expression = MathExpressionHelper.MathExpression;

            // With the result unselected, the backspace action also gets the canvas; with it
            // selected, the result is removed only when the editing line holds exactly one token,
            // and otherwise nothing happens.
            if (!expression.EditingLine.IsResultSelected())
            {
                canvas.Document.History.Do(new BackspaceAction(expression, canvas));
            }
            // delete result
            else if (expression.EditingLine.Tokens.Count == 1 && expression.EditingLine.IsResultSelected())
            {
                // remove only result
                canvas.Document.History.Do(new DeleteResultAction(expression));
            }
        }
    }
}
