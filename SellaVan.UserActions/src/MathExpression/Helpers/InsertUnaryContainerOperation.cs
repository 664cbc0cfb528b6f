/*
 * Inserts a container operation at the editing line and moves the editing-line tokens into its
 * content slot. Implicit multiplication is then added on each side where the neighbour is an
 * operand. Afterwards the caret moves to the first position after the operation's start, and a
 * final snapshot records it.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    using System.Linq;

    class InsertUnaryContainerOperation : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;
        private readonly IMathToken contents;
        private readonly IContainerToken operation;

        /// <summary>
        /// Without an explicit slot, the operation's first child token receives the moved tokens.
        /// </summary>
        public InsertUnaryContainerOperation(IMathExpressionRegion expression, IContainerToken operation) : this(expression, operation, operation.Tokens[0])
        {
        }

        public InsertUnaryContainerOperation(IMathExpressionRegion expression, IContainerToken operation, IMathToken contents)
        {
            this.expression = expression;
            this.operation = operation;
            this.contents = contents;
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new StoreEditingLineAction(expression));
            BuildAction(new SplitTextTokens(expression, expression.EditingLine.Tokens.ToArray(), expression.EditingLine.InfixPosition));
            var addLinearContainer = new AddLinearContainer(expression);
            if (addLinearContainer.IsValid()) BuildAction(addLinearContainer);

            BuildAction(new InsertToken(expression, operation));
            BuildAction(new MoveTokensToLinearContainer(expression, expression.EditingLine.Tokens, contents));
            // AddPreviousNextTokens throws unless the operation's parent is a linear container;
            // the earlier AddLinearContainer step is what can provide that parent.
            BuildAction(new AddPreviousNextTokens(expression, operation));

            // Starting with an infix flag at the operation, NextToken gives the caret's new token
            // and side.
            var infixPosition = true;
            var token = operation.NextToken(ref infixPosition);
            if (token != null) expression.EditingLine.SetEditingLineTokens(token, infixPosition);
   

            BuildAction(new StoreEditingLineAction(expression));
        }
    }
}
