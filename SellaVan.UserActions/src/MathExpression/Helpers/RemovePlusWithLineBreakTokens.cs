/*
 * Removes a line break from a multi-line sum in which each line is a linear container inside a
 * plus-with-line-break token. An empty line is deleted outright. When the cursor token sits at the
 * edge of a line, that line is joined to its neighbour. A sum left with a single line is replaced
 * by that line's tokens. The editing line is then moved to a suitable token.
 */
using System;
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.Abstract;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    internal class RemovePlusWithLineBreakTokens : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;
        private readonly IMathToken currentToken;
        private readonly bool infixPosition;

        public RemovePlusWithLineBreakTokens(IMathExpressionRegion expression, IMathToken currentToken, bool infixPosition)
        {
            this.expression = expression;
            this.currentToken = currentToken;
            this.infixPosition = infixPosition;
        }

        protected override void BuildAlgorithm()
        {
            // The expected shape is currentToken inside a line container, and that container
            // inside the plus-with-line-break token; any other shape throws before any step is
            // built.
            var plusWithLineBreakToken = currentToken.Parent.Parent as IPlusWithLineBreakToken;
            if (plusWithLineBreakToken == null)
            {
                throw new InvalidOperationException("Parent token must be IPlusWithLineBreakToken");
            }

            var containerOfToken = currentToken.Parent as ILinearContainerToken;
            if (containerOfToken == null)
            {
                throw new InvalidOperationException("Child token must be ILinearContainerToken");
            }

            // This is the default cursor target: the next line, or the sum itself when the removed
            // line was the last.
            IMathToken newPositionForEditingLineTokens = containerOfToken.Next ?? plusWithLineBreakToken;

            // A line holding only one empty text token has no content to keep, so the whole line
            // is deleted.
            if (containerOfToken.Tokens.Count == 1 &&
                currentToken is ITextToken && (currentToken as ITextToken).Tokens.Count == 0)
            {
                this.BuildAction(new DeleteToken(expression, containerOfToken, infixPosition));
            }
            else
            {
                // With infixPosition the relevant edge is the line's first token and the line
                // joins the previous one; otherwise it is the last token and the next line is
                // pulled in.
                var nativeToken = infixPosition ? containerOfToken.Tokens.First : containerOfToken.Tokens.Last;

                if (currentToken == nativeToken)
                {
                    ILinearContainerToken containerToRemove = infixPosition ? containerOfToken : containerOfToken.Next as ILinearContainerToken;
                    var containerInsertTo = infixPosition ? containerOfToken.Previous as ILinearContainerToken : containerOfToken;

                    // No join happens at the first line in infix mode or at the last line
                    // otherwise, because the neighbour is then missing or not a linear container.
                    if (containerToRemove != null && containerInsertTo != null)
                    {
                        // These arrays are copied before the new tokens are added, so the two
                        // moves below carry only the original content and never the new containers
                        // themselves. For example, joining lines [a] and [b] leaves [text(a), +,
                        // text(b)] in the first line, and [b] is deleted.
                        var firstContainerTokens = containerInsertTo.Tokens.ToArray();
                        var lastContainerTokens = containerToRemove.Tokens.ToArray();

                        var firstContainer = expression.Create.Get<ITextTokenFactory>().New();
                        var plusToken = expression.Create.Get<IPlusTokenFactory>().New();
                        var secondContainer = expression.Create.Get<ITextTokenFactory>().New();

                        // The undo half removes the three new tokens in reverse order of
                        // insertion.
                        this.BuildAction(new AbstractAction(
                            () =>
                            {
                                containerInsertTo.Add(firstContainer);
                                containerInsertTo.Add(plusToken);
                                containerInsertTo.Add(secondContainer);
                            },
                            () =>
                            {
                                containerInsertTo.Remove(secondContainer);
                                containerInsertTo.Remove(plusToken);
                                containerInsertTo.Remove(firstContainer);
                            }
                        ));

                        this.BuildAction(new MoveTokensToLinearContainer(expression, firstContainerTokens, firstContainer));
                        this.BuildAction(new MoveTokensToLinearContainer(expression, lastContainerTokens, secondContainer));

                        newPositionForEditingLineTokens = containerInsertTo;
                        this.BuildAction(new DeleteToken(expression, containerToRemove, infixPosition));
                    }
                }
            }

            // If only one line is left when this count is read, the sum is replaced by that line's
            // tokens and the cursor goes to its last token.
            if (plusWithLineBreakToken.Count == 1)
            {
                var child = plusWithLineBreakToken.Tokens[0] as ILinearContainerToken;

                if (child == null)
                {
                    throw new InvalidOperationException("Child token must be ILinearContainerToken");
                }

                newPositionForEditingLineTokens = child.Tokens.Last;
                this.BuildAction(new ReplaceTokens(expression, child.Tokens, plusWithLineBreakToken));
            }

            // This call is made directly, not through BuildAction, so it is not one of the built
            // steps.
            expression.EditingLine.SetEditingLineTokens(newPositionForEditingLineTokens, false);
        }
    }
}
