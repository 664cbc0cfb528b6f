/*
 * Flips the infix flag of a math expression's editing line while keeping its starting token and
 * its tokens, and hands undo and redo to a StoreEditingLineAction.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.UserActions.Actions.MathExpression.Helpers;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class ToggleInsertionLineAction : ExpressionAction
    {
        private StoreEditingLineAction storeEditingLine;

        public ToggleInsertionLineAction(IMathExpressionRegion expression)
            : base(expression)
        {
        }

        public override void Do()
        {
            // The store action is created before the flip and run after it; Undo and Redo rely
            // entirely on it.
            storeEditingLine = new StoreEditingLineAction(Expression);

            // A fresh list copy of the tokens is passed rather than the collection held by
            // EditingLine.
            Expression.EditingLine.SetEditingLineTokens(EditingLine.InitialPosition, new List<Common.Regions.MathExpression.MathTokens.IMathToken>(EditingLine.Tokens), EditingLine.InfixPosition == false);

            storeEditingLine.Do();
        }

        public override void Undo()
        {
            storeEditingLine.Undo();
        }

        public override void Redo()
        {
            storeEditingLine.Redo();
        }
    }
}
