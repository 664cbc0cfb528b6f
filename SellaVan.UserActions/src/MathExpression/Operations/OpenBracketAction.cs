/*
 * Wraps the current editing-line selection in a new bracket token as one composite, undoable
 * action. The algorithm records the editing line and splits text tokens. When the line holds a
 * single token with infix position off, it first wraps that token in a linear container and adds a
 * new text token. It then moves the editing-line tokens into the bracket and adds implicit
 * multiply tokens beside it where a neighbour is not an operation. Finally it places the editing
 * line after the bracket and records the final line.
 */
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class OpenBracketAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenBracketAction"/> class.
        /// </summary>
        /// <param name="expression">The math expression.</param>
        public OpenBracketAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            // Insert BracketToken at position of editing line.
            // Move tokens to new bracket token.
            // Set editing line

            // Store
            BuildAction(new StoreEditingLineAction(expression));
            BuildAction(new SplitTextTokens(expression, expression.EditingLine.Tokens.ToArray(), expression.EditingLine.InfixPosition));

            // Only a lone token with infix position off takes this branch; the text token created
            // here becomes the editing-line target once it is inserted.
            if (expression.EditingLine.Tokens.Count == 1 && expression.EditingLine.InfixPosition == false) 
            { // Have only one TextToken add container. And this container makes dynamic.
                var text = expression.Create.Get<ITextTokenFactory>().New();

                // A token sitting directly in a static container is wrapped on its own; otherwise
                // every sibling in its parent goes into the new linear container.
                if (expression.EditingLine.Tokens.First.Parent is IStaticContainerToken) 
                {
                    BuildAction(new AddLinearContainer(expression, expression.EditingLine.Tokens));
                }
                else 
                {
                    BuildAction(new AddLinearContainer(expression, expression.EditingLine.Tokens.First.Parent.Tokens));
                }                                           
                BuildAction(new InsertToken(expression, text));
                // The SetEditingLineTokens call below is made directly rather than as an action,
                // so a snapshot is built on each side of it; a StoreEditingLineAction captures the
                // line when it is constructed and again in Do.
                BuildAction(new StoreEditingLineAction(expression));

                expression.EditingLine.SetEditingLineTokens(text, true);

                BuildAction(new StoreEditingLineAction(expression));
            }

            // Open bracket
            IBracketToken bracket = expression.Create.Get<IBracketTokenFactory>().New();

            // Move tokens to new bracket
            BuildAction(new AddBracketContainer(expression, expression.EditingLine.Tokens, bracket));

            // If new container is dynamic then set multiply tokens.
            if (bracket.Parent is IDynamicContainerToken) 
            {
                var previous = bracket.Previous;

                // Update before new container.
                if (previous != null && ((previous is IOperationToken) == false) && ((previous is ITextToken) == false)) 
                {
                    var multiply = expression.Create.Get<IMultiplyTokenFactory>().New();
                    BuildAction(new InsertToken(expression, new[] { bracket }, true, multiply));
                }

                // Update after new container.
                var next = bracket.Next;
                // On the right side result tokens are excluded instead of text tokens, and the
                // false flag puts the multiply after the bracket.
                if (next != null && ((next is IOperationToken) == false) && ((next is IResultToken) == false)) 
                {
                    var multiply = expression.Create.Get<IMultiplyTokenFactory>().New();
                    BuildAction(new InsertToken(expression, new[] { bracket }, false, multiply));
                }
            }

            // Set editing line
            var canNext = true;
            // NextToken may clear canNext, which becomes the infix flag of the new position; a
            // null result leaves the editing line unchanged before the final snapshot.
            var newPos = TokenNavigationUtils.NextToken(bracket, ref canNext);
            if (newPos != null) 
            {
                expression.EditingLine.SetEditingLineTokens(newPos, canNext);
            }

            BuildAction(new StoreEditingLineAction(expression));
        }       
    }
}
