/*
 * Deletes a token from a dynamic container. When the deletion leaves two text tokens side by side,
 * the right one's symbols are moved into the left one and the emptied token is removed. The
 * editing line moves to the neighbour picked by InfixPosition, or to the merge point when a merge
 * happens. Do records the parent, index, merged tokens and moved symbols so that Undo can split
 * the text again and reinsert the token. Redo replays these same steps and takes the editing line
 * from the stored snapshots instead of recomputing it.
 */
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    using System;

    class DeleteToken : ExpressionAction
    {
        private IMathToken Token { get; set; }
        private int tokenIndex;
        private IDynamicContainerToken parent;
        private StoreEditingLineAction storeEditingLine;
        private ITextToken removedTextToken;
        private ITextToken remainingTextToken;
        private ISymbolToken[] removedTextSymbols;
        /// <summary>
        /// True takes the caret target from the token before the deleted one, and false takes it
        /// from the token after.
        /// </summary>
        private bool InfixPosition { get; set; }

        public DeleteToken(IMathExpressionRegion expression, IMathToken token, bool infixPosition)
            : base(expression)
        {
            Token = token;
            InfixPosition = infixPosition;
        }

        public override void Do()
        {
            storeEditingLine = new StoreEditingLineAction(Expression);

            if (!(Token.Parent is IDynamicContainerToken)) throw new InvalidOperationException("Parent token must be IDynamicContainerToken");
            parent = Token.Parent as IDynamicContainerToken;
            tokenIndex = Token.IndexOfThis;

            var infixPosition = InfixPosition;

            IMathToken previous = InfixPosition ? Token.PreviousToken(ref infixPosition) : Token.NextToken(ref infixPosition);
            // If the neighbour lookup ends up inside the token being deleted, no caret target is
            // kept.
            if (previous.Parent == Token) previous = null;

            parent.Remove(Token);

            // After removal, the former neighbours sit at tokenIndex-1 and tokenIndex. For
            // example, in [text "ab", op, text "cd"], deleting op at index 1 leaves "ab" at 0 and
            // "cd" at 1, which are then merged into "abcd".
            if (parent.Tokens[tokenIndex - 1] is ITextToken && parent.Tokens[tokenIndex] is ITextToken)
            {
                remainingTextToken = parent.Tokens[tokenIndex - 1] as ITextToken;
                removedTextToken = parent.Tokens[tokenIndex] as ITextToken;
                removedTextSymbols = removedTextToken.Tokens.Cast<ISymbolToken>().ToArray();

                infixPosition = false;

                // If both texts have symbols, the caret goes after the left text's last symbol
                // ("b" in the example). Otherwise it goes on the left text token itself, and it
                // goes before that token when the token is empty.
                if (removedTextSymbols.Length > 0 && remainingTextToken.Tokens.Count > 0)
                {
                    previous = remainingTextToken.Tokens.Last;
                }
                else
                {
                    previous = remainingTextToken;
                    if (remainingTextToken.Tokens.Count == 0) infixPosition = true;
                }

                foreach (var symbol in removedTextSymbols)
                {
                    removedTextToken.Remove(symbol);
                    remainingTextToken.Add(symbol);
                }

                // The emptied right text token is detached; Undo reinserts this same object at
                // tokenIndex.
                parent.Remove(removedTextToken);


            }

            if (previous != null)
            {
                Expression.EditingLine.SetEditingLineTokens(previous, infixPosition);
            }

            storeEditingLine.Do();

        }

        public override void Undo()
        {
            if (parent == null) return;

            storeEditingLine.Redo();

            if (removedTextToken != null)
            {
                // The text token is reinserted at tokenIndex first, and then Token is inserted at
                // the same index, which pushes the text token to tokenIndex+1 and restores the
                // original order.
                parent.Insert(tokenIndex, removedTextToken);
                foreach (var symbol in removedTextSymbols)
                {
                    remainingTextToken.Remove(symbol);
                    removedTextToken.Add(symbol);
                }
            }

            parent.Insert(tokenIndex, Token);
            storeEditingLine.Undo();
        }

        public override void Redo()
        {
            if (parent == null) return;

            // Redo replays the recorded removal and merge with the same objects, without looking
            // up neighbours again.
            storeEditingLine.Undo();

            parent.Remove(Token);

            if (removedTextToken != null)
            {
                foreach (var symbol in removedTextSymbols)
                {
                    removedTextToken.Remove(symbol);
                    remainingTextToken.Add(symbol);
                }
                parent.Remove(removedTextToken);
            }

            storeEditingLine.Redo();
        }
    }
}
