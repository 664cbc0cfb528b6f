/*
 * Replaces the tokens on the active expression's editing line with tokens from a pasted
 * expression, as one undoable step. The constructor fixes both the old and the new token lists.
 * The new list is either clones up to the first result token, or a single text token when the
 * parent is a string token, or one wrapped token when the parent is a static container. Redo swaps
 * old for new in the parent and moves the editing line onto the new tokens; Undo swaps back.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Actions;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Writers;

namespace SellaVan.UserActions.Actions.Clipboard
{
    /// <summary>
    /// Paste math expression action. Designed for:
    /// * math expression -> math expression
    /// * math expression -> math text 
    /// * math expression -> control math text
    /// </summary>
    internal class PasteMathExpressionAction : IUndoableAction
    {
        private readonly IMathExpressionRegion activeExpression;

        private readonly IContainerToken activeParent;
        private readonly List<IMathToken> activeTokens;
        private readonly List<IMathToken> newTokens;

        public PasteMathExpressionAction(ICanvasSurface canvas, IMathExpressionRegion mathExpression)
        {
            activeExpression = canvas.ActiveRegion as IMathExpressionRegion;
            activeParent = activeExpression.EditingLine.Tokens.First.Parent;
            activeTokens = activeExpression.EditingLine.Tokens.ToList();

            // When the editing line sits inside a text token, that text token is what gets
            // replaced, inside its own parent.
            if (activeParent is ITextToken)
            {
                activeTokens = new List<IMathToken> { activeParent };
                activeParent = activeParent.Parent;
            }

            newTokens = new List<IMathToken>();
            foreach (var token in mathExpression.TokenContainer.Tokens)
            {
                // Tokens from the first result token onwards are not pasted.
                if (token is IResultToken)
                {
                    break;
                }
                newTokens.Add(activeExpression.Create.Clone(token));
            }

            // Inside a string token the clones are dropped, and the formula string with
            // surrounding double quotes trimmed goes in as one text token.
            if (activeParent is IStringToken)
            {
                string text = MathExpressionWriter.FormulaToString(mathExpression, canvas).Trim('"');
                var textToken = activeExpression.Create.Get<ITextTokenFactory>().New(text);
                newTokens = new List<IMathToken> { textToken };
            } else if (activeParent is IStaticContainerToken)
            {
                newTokens = new List<IMathToken> { BuildDestinationToken(newTokens) };
            }
        }

        public void Do()
        {
            Redo();
        }

        public void Undo()
        {
            // A static container swaps only the first token of each list, and a dynamic one swaps
            // whole lists. Any other parent gets no swap, but the editing line is still reset.
            if (activeParent is IStaticContainerToken)
            {
                activeParent.Replace(newTokens[0], activeTokens[0]);
            }
            else if (activeParent is IDynamicContainerToken)
            {
                (activeParent as IDynamicContainerToken).Replace(newTokens, activeTokens);
            }
            activeExpression.EditingLine.SetEditingLineTokens(activeTokens[0], activeTokens, true);
        }

        public void Redo()
        {
            if (activeParent is IStaticContainerToken)
            {
                activeParent.Replace(activeTokens[0], newTokens[0]);
            }
            else if (activeParent is IDynamicContainerToken)
            {
                (activeParent as IDynamicContainerToken).Replace(activeTokens, newTokens);
            }
            activeExpression.EditingLine.SetEditingLineTokens(newTokens[0], newTokens, false);
        }

        private IMathToken BuildDestinationToken(List<IMathToken> newTokens)
        {
            // Several tokens go into a new linear container so that they fill one slot; a single
            // token is returned as it is.
            if (newTokens.Count > 1)
            {
                ILinearContainerToken newToken = activeExpression.Create.Get<ILinearContainerTokenFactory>().New();
                newToken.Add(newTokens);
                return newToken;
            }
            return newTokens[0];
        }
    }
}
