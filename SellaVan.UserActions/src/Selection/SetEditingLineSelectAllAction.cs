/*
 * Spreads the expression's editing line over all its tokens, starting at the first. The
 * StoreEditingLineAction is built before the editing line is set and its Do is called after. Undo
 * and Redo hand straight to that store action.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression.Helpers;

namespace SellaVan.UserActions.Actions.Selection
{
    /// <summary>
    /// Sets the editing line of the expression over all its tokens.
    /// </summary>
    public class SetEditingLineSelectAllAction : ExpressionAction
    {
        private readonly bool infixPosition;
        private StoreEditingLineAction storeEditingLine;

        public SetEditingLineSelectAllAction(IMathExpressionRegion expression, bool infixPosition)
            : base(expression)
        {
            this.infixPosition = infixPosition;
        }

        public override void Do()
        {
            // A new store action is made on every Do, so Undo and Redo work on the latest run.
            storeEditingLine = new StoreEditingLineAction(Expression);
            var tokens = Expression.TokenContainer.Tokens;
            EditingLine.SetEditingLineTokens(tokens.First, tokens, infixPosition);
            storeEditingLine.Do();
        }

        public override void Undo()
        {
            // Undo and Redo need Do to have run, because storeEditingLine is set only there.
            storeEditingLine.Undo();
        }

        public override void Redo()
        {
            storeEditingLine.Redo();
        }
    }
}
