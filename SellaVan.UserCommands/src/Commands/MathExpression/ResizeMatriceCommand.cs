/*
 * Inserts or deletes matrix rows and columns. ExecuteInsert and ExecuteDelete differ only in the
 * insertCells flag they pass to the shared Execute. That method builds a ResizeMatriceAction from
 * the position, the counts and the flag, and runs it through the active canvas's document history.
 */
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    internal class ResizeMatriceCommand : IResizeMatriceCommand
    {
        #region Public Methods

        public void ExecuteInsert(int positionRow, int positionColumn, int rows, int columns, IMatriceToken matrice)
        {
            Execute(positionRow, positionColumn, rows, columns, matrice, true);
        }

        public void ExecuteDelete(int positionRow, int positionColumn, int rows, int columns, IMatriceToken matrice)
        {
            Execute(positionRow, positionColumn, rows, columns, matrice, false);
        }

        #endregion Public Methods

        #region private Methods

        private void Execute(int positionRow, int positionColumn, int rows, int columns, IMatriceToken matrice, bool insertCells)
        {
            // A null matrix token makes either call do nothing, so no action enters the history.
            if (matrice != null)
            {
                // The history comes from the active canvas at call time, not from the matrix, so
                // the matrix is expected to belong to the active document.
                MathExpressionHelper.CanvasSurface.Document.History.Do(new ResizeMatriceAction(matrice, positionRow, positionColumn, rows, columns, insertCells));
            }
        }

        #endregion private Methods
    }
}
