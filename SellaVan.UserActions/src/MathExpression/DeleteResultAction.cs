/*
 * Builds an undoable composite action that deletes the expression's result by removing the result
 * token's parent, storing the editing line both before and after that deletion.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class DeleteResultAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public DeleteResultAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            this.BuildAction(new StoreEditingLineAction(expression));
            // The true argument fills the slot that RemovePlusWithLineBreakTokens passes its
            // infixPosition flag into.
            this.BuildAction(new DeleteToken(expression, expression.Result.Parent, true));
            this.BuildAction(new StoreEditingLineAction(expression));
        }
    }
}
