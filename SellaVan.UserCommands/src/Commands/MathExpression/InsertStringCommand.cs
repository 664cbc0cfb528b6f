/*
 * Inserts one character into the active math expression, or at the cross cursor, by running an
 * InsertLetterAction through the document history. It uses the same guard as CreateStringCommand:
 * it does nothing unless there is a math expression whose result is not selected, or the active
 * region is a cross cursor.
 */
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.CrossCursor;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    internal class InsertStringCommand : IInsertStringCommand
    {
        #region Public Properties

        /// <summary>
        /// Evaluated again on every read through the helper. Execute reads it up to three times,
        /// and each read queries the active canvas again.
        /// </summary>
        public IMathExpressionRegion Expression
        {
            get { return MathExpressionHelper.MathExpression; }
        }

        #endregion Public Properties

        #region Public Methods

        public void Execute(char c)
        {
            var canvas = MathExpressionHelper.CanvasSurface;

            if (Expression == null && !(canvas.ActiveRegion is ICrossCursorRegion))
            {
                return;
            }

            if (Expression != null)
            {
                if (Expression.EditingLine.IsResultSelected())
                {
                    return;
                }
            }

            // The character goes to InsertLetterAction. This is a separate class from the
            // InsertLetterCommand offered by the factory.
            canvas.Document.History.Do(new InsertLetterAction(canvas, c));
        }

        #endregion Public Methods
    }
}
