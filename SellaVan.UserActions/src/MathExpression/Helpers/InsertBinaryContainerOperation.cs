/*
 * Inserts a two-slot container operation at the editing line. The operand on one side of it goes
 * into one slot, and the editing-line tokens go into the other. The built steps run in order:
 * snapshot the editing line, drop an adjacent unknown-operation placeholder, split text at the
 * caret, wrap in a linear container and add blank text when needed, insert the operation, move the
 * tokens into its slots, then set the caret and take a final snapshot. Later steps read the tree
 * and the editing line as the earlier steps leave them.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    using System.Linq;

    class InsertBinaryContainerOperation : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;
        private readonly IContainerToken operation;
        private readonly IMathToken first;
        private readonly IMathToken second;

        public InsertBinaryContainerOperation(IMathExpressionRegion expression, IContainerToken operation)
        {
            this.expression = expression;
            this.operation = operation;
            // The two slots are read once, at construction, from the operation's own child tokens.
            first = operation.Tokens[0];
            second = operation.Tokens[1];
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new StoreEditingLineAction(expression));

            // With an infix caret the placeholder is looked for before the first editing token;
            // otherwise it is looked for after the last one.
            var inputToken = expression.EditingLine.InfixPosition ? expression.EditingLine.Tokens.First.Previous as IUnknownOperationToken : expression.EditingLine.Tokens.Last.Next as IUnknownOperationToken;

            if (inputToken != null)
            {
                BuildAction(new DeleteToken(expression, inputToken, expression.EditingLine.InfixPosition));
            }

            BuildAction(new SplitTextTokens(expression, expression.EditingLine.Tokens.ToArray(), expression.EditingLine.InfixPosition));

            var addLinearContainer = new AddLinearContainer(expression);
            if (addLinearContainer.IsValid()) BuildAction(addLinearContainer);

            var insertBlankText = new InsertBlankText(expression);
            if (insertBlankText.IsValid()) BuildAction(insertBlankText);

            BuildAction(new InsertToken(expression, operation));

            // Infix: the operand before the operation fills the first slot and the editing tokens
            // fill the second. Otherwise the operand after it fills the second slot and the
            // editing tokens fill the first.
            if (expression.EditingLine.InfixPosition)
            {
                BuildAction(new MoveTokensToLinearContainer(expression, new[] { operation.Previous }, first));
                BuildAction(new MoveTokensToLinearContainer(expression, expression.EditingLine.Tokens, second));
            }
            else
            {
                BuildAction(new MoveTokensToLinearContainer(expression, new[] { operation.Next }, second));
                BuildAction(new MoveTokensToLinearContainer(expression, expression.EditingLine.Tokens, first));
            }

            var token = operation.Tokens[0];
            var infixPosition = false;

            // Starting just after the start of the first slot, NextToken finds where the caret
            // lands inside the new operation.
            token = token.NextToken(ref infixPosition);

            if (token != null) expression.EditingLine.SetEditingLineTokens(token, infixPosition);

            // The caret is set directly rather than through an action, so this final snapshot is
            // what records it for undo and redo.
            BuildAction(new StoreEditingLineAction(expression));
        }
    }
}
