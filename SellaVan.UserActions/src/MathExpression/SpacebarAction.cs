/*
 * Widens the editing-line selection by one step each time the action runs, and records the line
 * before and after the change for undo. A symbol, or a token outside a linear container, grows to
 * its parent. A selection spanning a whole linear container climbs to the nearest bracket,
 * non-linear container or top. Otherwise the selection extends one operand forward or backward,
 * following the infix flag and skipping operation tokens. The chosen range is gathered from the
 * first token's parent and set as the new line, keeping the original initial position.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Helpers;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class SpacebarAction : ExpressionAction
    {
        private StoreEditingLineAction storeEditingLine;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpacebarAction"/> class.
        /// </summary>
        /// <param name="expression"></param>
        public SpacebarAction(IMathExpressionRegion expression)
            : base(expression)
        {
        }

        /// <summary>
        /// Assumes a non-empty editing line, since its first and last tokens are read by index.
        /// </summary>
        public override void Do()
        {
            // Select next tokens
            // EditingLine -> next position

            // Store editing line
            storeEditingLine = new StoreEditingLineAction(Expression);

            // Position
            var position = EditingLine.InfixPosition;

            // Initial
            var initial = EditingLine.InitialPosition;

            // First symbol
            var first = EditingLine.Tokens[0];

            // Last symbol
            var last = EditingLine.Tokens[EditingLine.Tokens.Count - 1];

            // Current container
            var currentContainer = first.Parent.Tokens;

            // If first is symbol then select container
            if (first is ISymbolToken) 
            {
                // The infix flag becomes true when the symbol sits in the first half of its
                // container, using integer division: with 5 tokens, index 1 gives 1 < 2, true,
                // while index 2 gives false.
                position = first.IndexOfThis < (currentContainer.Count / 2);

                var container = first.Parent;
                last = container;
                first = container;
            }
            else if ((first.Parent is ILinearContainerToken) == false) // Not linear
            {
                var container = first.Parent;
                last = container;
                first = container;
            }
            else if ((first.IndexOfThis == 0) && (last.IndexOfThis == (currentContainer.Count - 1))) // All selected
            {
                // Climbs while the container is a linear, non-bracket container, so a bracket or a
                // non-linear container stops it with first and last both set to that container.
                while (true) 
                { // Find bracket container or math expression
                    var container = first.Parent;
                    last = container;
                    first = container;

                    if ((first == null) || ((first is ILinearContainerToken) == false) || (first is IBracketToken)) 
                    {
                        break;
                    }
                }
            }
            else if (position == true) 
            { // Forward
                // Example: with [a, +, b] and a selected, last steps to +, skips it as an
                // operation and stops at b, so a through b is selected; running past the end falls
                // back to the whole container.
                do 
                {
                    last = last.Next; // Skip operation tokens
                }
                while (last is IOperationToken);


                // Something wrong
                if (last == null) 
                {
                    first = currentContainer[0];
                    last = currentContainer[currentContainer.Count - 1];
                }
            }
            else 
            { // Backward
                // Mirrors the forward case, moving first leftward over operation tokens and
                // selecting the whole container if it runs past the start.
                do 
                {
                    first = first.Previous; // Skip operation tokens
                }
                while (first is IOperationToken);

                // Something wrong
                if (first == null) 
                {
                    first = currentContainer[0];
                    last = currentContainer[currentContainer.Count - 1];
                }
            }

            // Any dead end, such as climbing past the top, resets the selection to the initial
            // position token alone.
            if ((first == null) || (last == null) || (first.Parent == null)) 
            { // Something wrong
                first = last = initial;
            }

            // Select
            currentContainer = first.Parent.Tokens;
            var tokens = new List<IMathToken>();
            // The range is taken by index within the first token's parent, so last is expected to
            // lie in that same container.
            for (var i = first.IndexOfThis; i <= last.IndexOfThis; ++i) 
            {
                tokens.Add(currentContainer[i]);
            }

            // Set new position
            Expression.EditingLine.SetEditingLineTokens(initial, tokens, position);

            // Store new editing line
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
