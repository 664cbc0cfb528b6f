/*
 * Runs the same preparation pipeline as the container variant: snapshot, removal of the
 * placeholder, splitting, an optional linear wrapper and optional blank text. It then inserts a
 * plain operation token beside the editing line without moving any operands. Finally the caret
 * moves to the token after the operation and the result is snapshotted.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    using System.Linq;

    class InsertBinaryOperation : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;
        private readonly IMathToken operation;

        public InsertBinaryOperation(IMathExpressionRegion expression, IMathToken operation)
        {
            this.expression = expression;
            this.operation = operation;
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new StoreEditingLineAction(expression));

            // An unknown-operation placeholder on the caret side is removed so that the new
            // operation takes its place.
            var inputToken = expression.EditingLine.InfixPosition ? expression.EditingLine.Tokens.First.Previous as IUnknownOperationToken : expression.EditingLine.Tokens.Last.Next as IUnknownOperationToken;

            if (inputToken != null)
            {
                BuildAction(new DeleteToken(expression, inputToken, expression.EditingLine.InfixPosition));
            }

            BuildAction(new SplitTextTokens(expression, expression.EditingLine.Tokens.ToArray(), expression.EditingLine.InfixPosition));

            // Both helpers are constructed from the current editing line, so their IsValid checks
            // see the state after the split.
            var addLinearContainer = new AddLinearContainer(expression);
            if (addLinearContainer.IsValid()) BuildAction(addLinearContainer);

            var insertBlankText = new InsertBlankText(expression);
            if (insertBlankText.IsValid()) BuildAction(insertBlankText);

            BuildAction(new InsertToken(expression, operation));

            var infixPosition = false;

            var token = operation.NextToken(ref infixPosition);

            // The caret change is not an action itself; the closing StoreEditingLineAction records
            // it.
            if (token != null) expression.EditingLine.SetEditingLineTokens(token, infixPosition);
            BuildAction(new StoreEditingLineAction(expression));
        }
    }
}
