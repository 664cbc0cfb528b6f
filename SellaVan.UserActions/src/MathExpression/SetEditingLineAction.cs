/*
 * Moves the editing line to a given token as an undoable action. Do snapshots the current line and
 * lets TokenNavigationUtils.ValidateSelection adjust the requested token and infix flag. It
 * applies the result and then snapshots again, and Undo and Redo replay those two snapshots
 * through one StoreEditingLineAction.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression
{
    /// <summary>
    /// Set new editing line
    /// </summary>
    public class SetEditingLineAction : ExpressionAction
    {
        /// <summary>
        /// Created anew on each Do, so Undo and Redo depend on Do having run first.
        /// </summary>
        private StoreEditingLineAction storeEditingLine;

        private IMathToken Token { get; set; }

        private bool InfixPosition { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetEditingLineAction"/> class.
        /// </summary>
        /// <param name="expression">The math expression.</param>
        public SetEditingLineAction(IMathExpressionRegion expression, IMathToken token, bool infixPosition)
            : base(expression)
        {
            Token = token;
            InfixPosition = infixPosition;
        }

        public override void Do()
        {
            var token = Token;

            var position = InfixPosition;

            // Store current
            storeEditingLine = new StoreEditingLineAction(Expression);

            // Validate selection
            position = InfixPosition;
            // Both the token and the infix flag may be replaced here; a null token leaves the line
            // where it was, and the snapshot pair then records no change.
            token = TokenNavigationUtils.ValidateSelection(token, ref position);

            // Set new position
            if (token != null) 
            {
                Expression.EditingLine.SetEditingLineTokens(token, position);
            }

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
