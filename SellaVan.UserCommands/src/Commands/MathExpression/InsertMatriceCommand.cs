using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserCommands.Commands.MathExpression.Helpers;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    /// <summary>
    /// Command for inserting a matrix into a math expression.
    /// </summary>
    internal class InsertMatriceCommand : IInsertMatriceCommand
    {
        /// <summary>
        /// Inserts a matrix into the current open region, with the specific rows and columns number
        /// </summary>
        /// <param name="rows">The specific number of rows</param>
        /// <param name="columns">The specific number of columns</param>
        public void Execute(int rows, int columns)
        {
            ICanvasSurface canvas = MathExpressionHelper.CanvasSurface;
            IMathExpressionRegion expression = MathExpressionHelper.MathExpression;

            if (expression != null && expression.EditingLine.IsResultSelected())
            {
                return;
            }

            canvas.Document.History.Do(new InsertMatriceAction(canvas, rows, columns));
        }
    }
}
