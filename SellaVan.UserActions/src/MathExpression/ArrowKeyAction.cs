/*
 * Base for the key actions that move the editing line: Do reads where the editing line stands,
 * asks the subclass for a new place and applies it to the editing line directly. This class does
 * not implement IUndoableAction.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.UserActions.Actions.MathExpression
{
    /// <summary>
    /// Moves the editing line of a math expression.
    /// </summary>
    public abstract class ArrowKeyAction
    {
        protected ArrowKeyAction(IMathExpressionRegion expression)
        {
            Expression = expression;
        }

        protected IMathExpressionRegion Expression { get; private set; }

        /// <summary>
        /// Gets the token the editing line moves to.
        /// </summary>
        protected abstract IMathToken GetNewToken(IMathToken token, ref bool infixPosition);

        public void Do()
        {
            var editingLine = Expression.EditingLine;
            bool infixPosition = editingLine.InfixPosition;
            // In infix position the place is given by the first editing-line token, otherwise by
            // the last.
            IMathToken token = infixPosition ? editingLine.Tokens.First : editingLine.Tokens.Last;

            var newToken = GetNewToken(token, ref infixPosition);
            // A null result leaves the editing line where it was.
            if (newToken != null)
            {
                editingLine.SetEditingLineTokens(newToken, infixPosition);
            }
        }
    }
}
