/*
 * Applies a result format to a math expression by running a SetResultFormatAction through the
 * history of the active document, not through a history taken from the expression itself.
 */
using SellaVan.Common.Commands.Interfaces.MathExpression;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Utils;
using SellaVan.UserActions.Actions.MathExpression;

namespace SellaVan.UserCommands.Commands.MathExpression
{
    internal class SetResultFormatCommand : ISetResultFormatCommand
    {
        #region Public Methods

        public void Execute(IMathExpressionRegion expression, IResultFormat resultFormat)
        {
            Program.Instance.Documents.ActiveDocument.History.Do(new SetResultFormatAction(expression, resultFormat));
        }

        #endregion Public Methods
    }
}
