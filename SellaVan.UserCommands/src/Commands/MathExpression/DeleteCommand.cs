using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// The command called by the UI on delete key.
    /// </summary>
    internal class DeleteCommand: IDeleteCommand
    {
        /// <summary>
        /// Called to execute the delete.
        /// </summary>
        public void Execute()
        {
            ICanvasSurface canvas = MathExpressionHelper.CanvasSurface;
            IMathExpressionRegion expression = MathExpressionHelper.MathExpression;

            // Should be called only if it is not the result
            if (!expression.EditingLine.IsResultSelected() && expression.EditingLine.Tokens.Count > 0)
            {
                // do not call the command if there are no tokens in the select. will cause exception
                canvas.Document.History.Do(new DeleteAction(expression, canvas)); 
            }
            else if (expression.EditingLine.Tokens.Count == 1 && expression.EditingLine.IsResultSelected())
            {
                // remove only result
                canvas.Document.History.Do(new DeleteResultAction(expression));
            }

        }
    }
}
