/*
 * Puts an implicit multiplication token on each side of a token in a linear container where the
 * neighbour on that side is an operand rather than an operation. Each insertion is an InsertToken
 * step built into this meta action, so undo treats the whole thing as one action.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    using System;

    class AddPreviousNextTokens : MetaUserAction
    {
        private IMathToken currentToken;
        private IMathExpressionRegion expression;

        public AddPreviousNextTokens(IMathExpressionRegion expression, IMathToken currentToken)
        {
            this.expression = expression;
            this.currentToken = currentToken;
        }

        protected override void BuildAlgorithm()
        {
            // The neighbour checks below rely on linear-container sibling order, so any other
            // parent is rejected.
            if (!(currentToken.Parent is ILinearContainerToken)) throw new InvalidOperationException("Parent token must be ILinearContainerToken");

                var previous = currentToken.Previous;

                // The left side only needs a multiply when a previous token exists and is not
                // already an operation; the true flag inserts it before currentToken.
                if (previous != null && !(previous is IOperationToken))
                {
                    var newToken = expression.Create.Get<IMultiplyTokenFactory>().New();
                    BuildAction(new InsertToken(expression, new[] { currentToken }, true, newToken));
                }

                var next = currentToken.Next;

                // The right side also skips result tokens, so no multiply is placed in front of a
                // result.
                if (next != null && !(next is IOperationToken) && !(next is IResultToken))
                {
                    var newToken = expression.Create.Get<IMultiplyTokenFactory>().New();
                    BuildAction(new InsertToken(expression, new[] { currentToken }, false, newToken));
                }
        }
    }
}
