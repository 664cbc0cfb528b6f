/*
 * Builds a composite delete step for a math expression region. The editing line is stored first.
 * Then one edit is chosen by a cascade of tests on the selected token, its parent and grandparent
 * containers, its next siblings and whether the caret is in infix position, and the chosen edit is
 * queued through BuildAction. The first matching test wins, so the order of the branches decides
 * which edit runs. Unless the infix fallback hands off to a backspace step, the line is stored
 * again, a non-null result is reset to a fresh text token, the region's message is cleared and an
 * expression-removal step is queued last.
 */
using System.Linq;

using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Surface;

using SellaVan.UserActions.History;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.Abstract;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class DeleteAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;
        private readonly ICanvasSurface canvas;

        public DeleteAction(IMathExpressionRegion expression, ICanvasSurface canvas) 
        {
            this.expression = expression;
            this.canvas = canvas;
        }
        
        protected override void BuildAlgorithm()
        {
            // Queued before any branch's edit and again after it, so the editing line is stored on
            // both sides of the change.
            BuildAction(new StoreEditingLineAction(expression));

            // Every branch tests the first selected token, and most of them also require exactly
            // one selected token.
            var oldFirstToken = expression.EditingLine.Tokens.First;
            // A single selected symbol followed by another symbol: the following symbol is
            // deleted.
            if (expression.EditingLine.Tokens.Count == 1 && oldFirstToken is ISymbolToken && oldFirstToken.Next is ISymbolToken)
            {
                BuildAction(new DeleteSymbolAction(expression, oldFirstToken.Next as ISymbolToken));
            }
            else if (expression.EditingLine.Tokens.Count == 1 && oldFirstToken is ITextToken 
                && expression.EditingLine.InfixPosition && (oldFirstToken as ITextToken).Tokens.Count > 0)
            {
                ITextToken textField = oldFirstToken as ITextToken;

                // With the caret in infix position inside a non-empty text token, the text token's
                // first symbol is deleted.
                BuildAction(new DeleteSymbolAction(expression, textField.Tokens.First as ISymbolToken));
            }
            else if (expression.EditingLine.Tokens.Count == 1 && oldFirstToken is ITextToken &&
                !expression.EditingLine.InfixPosition && oldFirstToken.Parent is IDynamicContainerToken &&
                oldFirstToken.Next is IOperationToken && oldFirstToken.Next.Next is ITextToken)
            {
                // The next three branches share one shape: a single text token is selected, the
                // caret is not in infix position and the parent is dynamic. In each, the following
                // token is deleted with the flag true when it is an operation followed by text, a
                // result token, or an operation followed by another operation.
                BuildAction(new DeleteToken(expression, oldFirstToken.Next, true));
            }
            else if (expression.EditingLine.Tokens.Count == 1 && oldFirstToken is ITextToken &&
                !expression.EditingLine.InfixPosition && oldFirstToken.Parent is IDynamicContainerToken &&
                oldFirstToken.Next is IResultToken)
            {
                BuildAction(new DeleteToken(expression, oldFirstToken.Next, true));
            }
            else if (expression.EditingLine.Tokens.Count == 1 && oldFirstToken is ITextToken &&
                !expression.EditingLine.InfixPosition && oldFirstToken.Parent is IDynamicContainerToken &&
                oldFirstToken.Next is IOperationToken && oldFirstToken.Next.Next is IOperationToken)
            {
                BuildAction(new DeleteToken(expression, oldFirstToken.Next, true));
            }
            else if (expression.EditingLine.Tokens.Count == 1 && oldFirstToken is ITextToken &&
                (oldFirstToken as ITextToken).Tokens.Count == 0 && oldFirstToken.Parent is IDynamicContainerToken &&
                oldFirstToken.Next is IOperationToken)
            {
                // An empty text token before an operation gets the same deletion whatever the
                // caret position. Because this test comes after the three above, it only sees the
                // cases they did not already match.
                BuildAction(new DeleteToken(expression, oldFirstToken.Next, true));
            }
            else if (expression.EditingLine.Tokens.Count == 1 && oldFirstToken is ITextToken &&
                (oldFirstToken as ITextToken).Tokens.Count == 0 && oldFirstToken.Parent is IDynamicContainerToken &&
                oldFirstToken.Next is IContainerToken)
            {
                // An empty text token followed by a container is itself deleted, with the flag
                // false, instead of the container.
                BuildAction(new DeleteToken(expression, oldFirstToken, false));
            }
            else if (expression.EditingLine.Tokens.Count == 1 && oldFirstToken is ITextToken &&
                (oldFirstToken as ITextToken).Tokens.Count == 0 && oldFirstToken.Parent is IDynamicContainerToken &&
                oldFirstToken.Parent.Parent is IPlusWithLineBreakToken)
            {
                // An empty text token whose dynamic parent sits directly inside a
                // plus-with-line-break token hands that whole construct to
                // RemovePlusWithLineBreakTokens.
                BuildAction(new RemovePlusWithLineBreakTokens(expression, oldFirstToken, false));
            }
            else if (expression.EditingLine.Tokens.Count == 1 && oldFirstToken is ITextToken &&
                !expression.EditingLine.InfixPosition && oldFirstToken.Parent is IDynamicContainerToken &&
                oldFirstToken.Next is IOperationToken && oldFirstToken.Next.Next is IBracketToken)
            {
                // An operation followed by a bracket reaches this branch only when the earlier
                // text-token tests did not match, such as when the text token is not empty. The
                // operation is then deleted with the flag false.
                BuildAction(new DeleteToken(expression, oldFirstToken.Next, false));
            }
            else if (expression.EditingLine.Tokens.Count == 1 &&
                !expression.EditingLine.InfixPosition && oldFirstToken.Parent is IDynamicContainerToken &&
                oldFirstToken.Next is IOperationToken && !(oldFirstToken.Next is IUnknownOperationToken))
            {
                // Any other selected token before a known operation: the operation is swapped for
                // a new unknown-operation placeholder, and the paired lambdas put the original
                // operation back on undo.
                var newUnknownOperationToken =
                    expression.Create.Get<IUnknownOperationTokenFactory>().New();
                BuildAction(new AbstractAction(
                    () => oldFirstToken.Parent.Replace(oldFirstToken.Next, newUnknownOperationToken),
                    () => oldFirstToken.Parent.Replace(newUnknownOperationToken, oldFirstToken.Next)
                ));
            }
            else if ((oldFirstToken.Parent.Tokens.Count == 1 ||
                        (oldFirstToken.Parent.Tokens.Count == 2 && oldFirstToken.Next != null)) &&
                    !expression.EditingLine.InfixPosition &&
                    oldFirstToken.Parent is IStaticContainerToken &&
                    expression.EditingLine.Tokens.Count == 1)
            {
                // The selected token either fills its static container alone or is the first of
                // two, since Next != null. The container is removed and a fresh unknown-operation
                // token is handed to RemoveLinearContainer.
                BuildAction(new RemoveLinearContainer(expression, oldFirstToken.Parent, expression.Create.Get<IUnknownOperationTokenFactory>().New()));
                // This is called directly while the steps are built, not queued, and points the
                // editing line back at the originally selected token.
                expression.EditingLine.SetEditingLineTokens(oldFirstToken, false);
            }
            else if (oldFirstToken.Parent is IDynamicContainerToken &&
                    oldFirstToken.Parent.Parent is IPlusWithLineBreakToken &&
                    !expression.EditingLine.InfixPosition && expression.EditingLine.Tokens.Count == 1 &&
                    expression.EditingLine.Tokens.Last == oldFirstToken.Parent.Tokens.Last)
            {
                // When the selection ends at the last token of a dynamic container nested in a
                // plus-with-line-break token, that construct is removed rather than the plain
                // container.
                BuildAction(new RemovePlusWithLineBreakTokens(expression, oldFirstToken, false));
            }
            else if (oldFirstToken.Parent is IDynamicContainerToken &&
                    !expression.EditingLine.InfixPosition && expression.EditingLine.Tokens.Count == 1 &&
                    expression.EditingLine.Tokens.Last == oldFirstToken.Parent.Tokens.Last &&
                    oldFirstToken.Parent.Parent != null &&
                    (oldFirstToken.Parent.Parent.Tokens.Count == 1 ||
                    oldFirstToken.Parent.Parent.Tokens.Count == 2))
            {
                // A dynamic container is dissolved when the selection reaches its last token, but
                // only if its grandparent exists and holds one or two tokens.
                BuildAction(new RemoveLinearContainer(expression, oldFirstToken.Parent));
                expression.EditingLine.SetEditingLineTokens(oldFirstToken, false);
            }
            else if (oldFirstToken.Parent is IDynamicContainerToken &&
                    oldFirstToken.Parent.Parent is IDynamicContainerToken &&
                    !expression.EditingLine.InfixPosition && expression.EditingLine.Tokens.Count == 1 &&
                    expression.EditingLine.Tokens.Last == oldFirstToken.Parent.Tokens.Last)
            {
                // The same removal applies to a dynamic container inside another dynamic
                // container, whatever the size of that outer container.
                BuildAction(new RemoveLinearContainer(expression, oldFirstToken.Parent));
                expression.EditingLine.SetEditingLineTokens(oldFirstToken, false);
            }
            else if (expression.EditingLine.InfixPosition &&
                    !(oldFirstToken is ITextToken) && oldFirstToken is IContainerToken &&
                    !(oldFirstToken.Next is ITextToken))
            {
                // With the caret in infix position on a non-text container that is not followed by
                // text, the container is replaced by a new text token.
                var newTextToken =
                    expression.Create.Get<ITextTokenFactory>().New();
                BuildAction(new AbstractAction(
                    () => oldFirstToken.Parent.Replace(oldFirstToken, newTextToken),
                    () => oldFirstToken.Parent.Replace(newTextToken, oldFirstToken)
                ));
                // The editing line moves onto the new text token at build time.
                expression.EditingLine.SetEditingLineTokens(newTextToken, false);
            }
            else if (!expression.EditingLine.InfixPosition &&
                    !(oldFirstToken is ITextToken) && oldFirstToken is IContainerToken &&
                    oldFirstToken.Parent is IDynamicContainerToken && oldFirstToken.Next is ITextToken)
            {
                // With the caret not in infix position, a non-text container followed by text
                // inside a dynamic parent is itself deleted.
                BuildAction(new DeleteToken(expression, oldFirstToken, false));
            }
            else if (expression.EditingLine.InfixPosition)
            {
                // Any remaining infix case is passed to BackspaceAction, and the return skips the
                // trailing store, the result reset and the removal step.
                BuildAction(new BackspaceAction(expression, canvas));
                return;
            }

            // Also reached when no branch matched, in which case only the two stores and the
            // removal step are queued.
            BuildAction(new StoreEditingLineAction(expression));
            if (expression.Result != null)
            {
                // The result is replaced directly, not through a queued action, and only when one
                // exists.
                expression.Result = expression.Create.Get<ITextTokenFactory>().New();
            }

            canvas.CoreMessageProvider.ClearMessage(expression);
            BuildAction(new RemoveExpressionMetaAction(canvas, expression));
        }
    }
}
