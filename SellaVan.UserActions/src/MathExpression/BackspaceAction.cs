/*
 * Builds the backspace step for a math expression as a sequence of sub-actions. The editing line
 * is stored before and after, and in between either one deletion or a plain move left is chosen
 * from the token at the editing line. After that the result token is reset, the expression's
 * message is cleared, and the expression removal step is built last, so it sees the expression as
 * edited.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression
{
    /// <summary>
    /// Deletes what stands before the editing line.
    /// </summary>
    public class BackspaceAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;
        private readonly ICanvasSurface canvas;

        public BackspaceAction(IMathExpressionRegion expression, ICanvasSurface canvas)
        {
            this.expression = expression;
            this.canvas = canvas;
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new StoreEditingLineAction(expression));

            var infixPosition = expression.EditingLine.InfixPosition;
            // The same token is chosen as for the arrow keys: the first editing-line token in
            // infix position, otherwise the last.
            var token = infixPosition ? expression.EditingLine.Tokens.First : expression.EditingLine.Tokens.Last;
            var text = token as ITextToken;

            if (token is ISymbolToken)
            {
                BuildAction(new DeleteSymbolAction(expression, (ISymbolToken)token));
            }
            else if (text != null && !infixPosition && text.Tokens.Count > 0)
            {
                // At the end of a non-empty text, its last symbol is deleted; for example, text ab
                // becomes a.
                BuildAction(new DeleteSymbolAction(expression, (ISymbolToken)text.Tokens.Last));
            }
            else if ((text != null || infixPosition) && token.Previous != null && token.Parent is IDynamicContainerToken)
            {
                // Before a token, or in a text with nothing to delete at its end, and inside a
                // dynamic container, the previous sibling is deleted as a whole.
                BuildAction(new DeleteToken(expression, token.Previous, false));
            }
            else if (text == null && !infixPosition && token.Parent is IDynamicContainerToken)
            {
                // After a non-text token in a dynamic container, that token itself is deleted.
                BuildAction(new DeleteToken(expression, token, true));
            }
            else
            {
                // Otherwise nothing is deleted: the editing line only steps to the previous
                // position, set directly between the two StoreEditingLineAction steps.
                var previous = token.PreviousToken(ref infixPosition);
                expression.EditingLine.SetEditingLineTokens(previous, infixPosition);
            }

            BuildAction(new StoreEditingLineAction(expression));
            if (expression.Result != null)
            {
                expression.Result = expression.Create.Get<ITextTokenFactory>().New();
            }

            // The message is cleared directly while the algorithm is built, not as a sub-action.
            canvas.CoreMessageProvider.ClearMessage(expression);
            BuildAction(new RemoveExpressionMetaAction(canvas, expression));
        }
    }
}
