/*
 * Starts a string in a math expression, or at the cross cursor. It runs a CreateStringAction
 * through the document history only when the active region is a math expression whose editing line
 * result is not selected, or when the active region is a cross cursor.
 */
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    internal class CreateStringCommand : ICreateStringCommand
    {
        #region Public Methods

        public void Execute()
        {
            var canvasSurface = MathExpressionHelper.CanvasSurface;
            var mathExpression = MathExpressionHelper.MathExpression;

            // A non-null mathExpression already means the active region is a math expression, so
            // this returns only when the region is neither a math expression nor a cross cursor.
            if (mathExpression == null && !(canvasSurface.ActiveRegion is ICrossCursorRegion))
            {
                return;
            }

            if (mathExpression != null)
            {
                // When the result part of the editing line is selected, nothing is created.
                if (mathExpression.EditingLine.IsResultSelected())
                {
                    return;
                }
            }

            canvasSurface.Document.History.Do(new CreateStringAction(canvasSurface));
        }

        #endregion Public Methods
    }
}
