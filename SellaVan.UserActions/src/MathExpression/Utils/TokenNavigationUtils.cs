/*
 * Step functions for the editing line over the token tree; each takes a token and an infix flag
 * and gives back a new pair. NextToken and PreviousToken handle symbols and text locally and
 * otherwise climb and descend through the private After, Before, Start and End helpers, which pass
 * through linear groups that fill static-container slots. UpToken and DownToken climb to the
 * nearest matrix, division or vertical container that allows the move.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.UserActions.Actions.MathExpression.Utils
{
    /// <summary>
    /// Moves the editing line position through the token tree.
    /// A position is a token and an infix flag: a symbol token marks the place after it
    /// (before it when the flag is passed in set), a text token its start (flag set) or end,
    /// any other token the place before it (flag set) or after it. The place after the last
    /// symbol of a text is given as the end of the text.
    /// </summary>
    public static class TokenNavigationUtils
    {
        #region Public methods

        /// <summary>
        /// Gets the next position; the same one when there is none.
        /// </summary>
        public static IMathToken NextToken(this IMathToken token, ref bool infixPosition)
        {
            // A null token gives null and leaves the flag as it was.
            if (token == null) return null;

            // The later branches work on a copy, so the caller's flag is written only once a
            // result exists.
            bool position = infixPosition;
            IMathToken result;

            if (token is ISymbolToken)
            {
                // From before a symbol, the next place is after that same symbol; AtTextEnd turns
                // it into the text end when the symbol is the last one.
                if (infixPosition)
                {
                    infixPosition = false;
                    return AtTextEnd(token, ref infixPosition);
                }
                // From after a symbol, the step is one symbol to the right; for example, after a
                // in abc becomes after b. With no next symbol, the walk leaves the text through
                // After.
                result = token.Next != null ? token.Next : After(token.Parent, ref position);
                if (token.Next != null) position = false;
            }
            else if (token is ITextToken && infixPosition && ((ITextToken)token).Tokens.Count > 0)
            {
                // At the start of a non-empty text, the next place is after its first symbol.
                result = ((ITextToken)token).Tokens.First;
                position = false;
            }
            else if (token is IContainerToken && !(token is ITextToken) && infixPosition && ((IContainerToken)token).Count > 0)
            {
                // Before a non-empty non-text container, the walk enters it, going down through
                // linear containers to the first inner token.
                result = Start(((IContainerToken)token).Tokens.First, ref position);
            }
            else
            {
                result = After(token, ref position);
            }

            // With no next place the token is returned unchanged, which is the fixed point
            // EndArrowKeyAction stops at.
            if (result == null) return token;

            infixPosition = position;
            // The result is normalised so that a place after a text's last symbol is reported as
            // the text end.
            return AtTextEnd(result, ref infixPosition);
        }

        /// <summary>
        /// Gets the previous position; the same one when there is none.
        /// </summary>
        public static IMathToken PreviousToken(this IMathToken token, ref bool infixPosition)
        {
            if (token == null) return null;

            // A place before a symbol is first rewritten as the place after the previous symbol,
            // or as the text start for a first symbol, and the step starts from there.
            if (token is ISymbolToken && infixPosition)
            {
                token = ToPlaceBefore(token, ref infixPosition);
            }

            bool position = infixPosition;
            IMathToken previous;

            if (token is ISymbolToken)
            {
                // After a symbol, the previous place is the one before it; for example, after b in
                // abc becomes after a, and after a becomes the text start.
                previous = ToPlaceBefore(token, ref position);
            }
            else if (token is ITextToken && !infixPosition && ((ITextToken)token).Tokens.Count > 0)
            {
                // At the end of a non-empty text, the step goes to before its last symbol, which
                // is the place after the symbol before it.
                previous = ToPlaceBefore(((ITextToken)token).Tokens.Last, ref position);
            }
            else if (token is IContainerToken && !(token is ITextToken) && !infixPosition && ((IContainerToken)token).Count > 0)
            {
                // After a non-empty non-text container, the walk enters it from the end.
                previous = End(((IContainerToken)token).Tokens.Last, ref position);
            }
            else
            {
                previous = Before(token, ref position);
            }

            // At the first place, the possibly rewritten token is returned, and the flag keeps any
            // rewrite made above.
            if (previous == null) return token;

            infixPosition = position;
            return previous;
        }

        /// <summary>
        /// Gets the position above; null when there is none.
        /// </summary>
        public static IMathToken UpToken(this IMathToken token, ref bool infixPosition)
        {
            return Vertical(token, ref infixPosition, -1);
        }

        /// <summary>
        /// Gets the position below; null when there is none.
        /// </summary>
        public static IMathToken DownToken(this IMathToken token, ref bool infixPosition)
        {
            return Vertical(token, ref infixPosition, 1);
        }

        /// <summary>
        /// Turns a chosen position (e.g. a clicked token side) into an editing line position.
        /// </summary>
        public static IMathToken ValidateSelection(this IMathToken token, ref bool infixPosition)
        {
            if (token == null) return null;

            // A chosen place before a symbol is rewritten in the same way as in PreviousToken.
            if (token is ISymbolToken && infixPosition)
            {
                return ToPlaceBefore(token, ref infixPosition);
            }

            var linear = token as ILinearContainerToken;
            if (linear != null && linear.Count > 0)
            {
                // A non-empty linear container is never a place itself: depending on the flag, its
                // start becomes the start of its first token and its end becomes the end of its
                // last token.
                return infixPosition ? Start(linear.Tokens.First, ref infixPosition) : End(linear.Tokens.Last, ref infixPosition);
            }

            // Anything else is kept as it is, apart from the text-end normalisation.
            return AtTextEnd(token, ref infixPosition);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The place after the last symbol of a text is the end of the text.
        /// </summary>
        private static IMathToken AtTextEnd(IMathToken token, ref bool infixPosition)
        {
            // Only a symbol with no next sibling and a parent is changed; its text parent is
            // returned with the flag false.
            if (token is ISymbolToken && token.Next == null && token.Parent != null)
            {
                infixPosition = false;
                return token.Parent;
            }
            return token;
        }

        /// <summary>
        /// Gives the place just before a symbol: after its previous sibling, or at the start of its
        /// parent when the symbol is first.
        /// </summary>
        private static IMathToken ToPlaceBefore(IMathToken symbol, ref bool infixPosition)
        {
            if (symbol.Previous != null)
            {
                infixPosition = false;
                return symbol.Previous;
            }
            infixPosition = true;
            return symbol.Parent;
        }

        /// <summary>
        /// True for a linear group that fills a slot of a static container; After and Before pass
        /// through such a group without stopping at its edges.
        /// </summary>
        private static bool IsGroupInSlot(IContainerToken container)
        {
            return container is ILinearContainerToken && container.Parent is IStaticContainerToken;
        }

        /// <summary>
        /// Finds the place after a token, or null when the token's parent is the root or there is
        /// no parent.
        /// </summary>
        private static IMathToken After(IMathToken token, ref bool infixPosition)
        {
            var next = token.Next;
            if (next != null)
            {
                // A next sibling inside a static container is another slot, so it is entered at
                // its start.
                if (next.Parent is IStaticContainerToken) return Start(next, ref infixPosition);
                if (next is IContainerToken)
                {
                    // The walk stops before a next container so that the following step enters it.
                    infixPosition = true;
                    return next;
                }

                // A non-container sibling is not stopped at: the search goes on after it, and only
                // when that finds nothing is the place after the sibling returned.
                var crossed = After(next, ref infixPosition);
                if (crossed != null) return crossed;
                infixPosition = false;
                return next;
            }

            var parent = token.Parent;
            if (parent == null || parent.Parent == null) return null;
            if (IsGroupInSlot(parent)) return After(parent, ref infixPosition);

            infixPosition = false;
            return parent;
        }

        /// <summary>
        /// Mirror of After, searching to the left with the flags swapped.
        /// </summary>
        private static IMathToken Before(IMathToken token, ref bool infixPosition)
        {
            var previous = token.Previous;
            if (previous != null)
            {
                if (previous.Parent is IStaticContainerToken) return End(previous, ref infixPosition);
                if (previous is IContainerToken)
                {
                    infixPosition = false;
                    return previous;
                }

                var crossed = Before(previous, ref infixPosition);
                if (crossed != null) return crossed;
                infixPosition = true;
                return previous;
            }

            var parent = token.Parent;
            if (parent == null || parent.Parent == null) return null;
            if (IsGroupInSlot(parent)) return Before(parent, ref infixPosition);

            infixPosition = true;
            return parent;
        }

        /// <summary>
        /// Descends through the first children of non-empty linear containers; for example, a group
        /// holding a group holding x gives the place before x.
        /// </summary>
        private static IMathToken Start(IMathToken token, ref bool infixPosition)
        {
            while (token is ILinearContainerToken && ((IContainerToken)token).Count > 0)
            {
                token = ((IContainerToken)token).Tokens.First;
            }
            infixPosition = true;
            return token;
        }

        /// <summary>
        /// Mirror of Start, descending through last children and ending at the place after the
        /// token.
        /// </summary>
        private static IMathToken End(IMathToken token, ref bool infixPosition)
        {
            while (token is ILinearContainerToken && ((IContainerToken)token).Count > 0)
            {
                token = ((IContainerToken)token).Tokens.Last;
            }
            infixPosition = false;
            return token;
        }

        /// <summary>
        /// Climbs from the token through its ancestors until one allows a move up or down; the flag
        /// changes only when a place is found.
        /// </summary>
        private static IMathToken Vertical(IMathToken token, ref bool infixPosition, int direction)
        {
            var child = token;
            while (child != null && child.Parent != null)
            {
                var parent = child.Parent;
                var matrice = parent as IMatriceToken;
                if (matrice != null)
                {
                    // Adding or subtracting Columns from the cell index gives the cell in the row
                    // above or below. For example, with 3 columns, cell 4 goes up to 1 and down to
                    // 7; an index outside 0 to Count-1 makes the search climb further.
                    int index = child.IndexOfThis + direction * matrice.Columns;
                    if (index >= 0 && index < matrice.Count)
                    {
                        return Start(matrice.Tokens[index], ref infixPosition);
                    }
                }
                else if (parent is IDivToken || parent is IVerticalContainerToken)
                {
                    // In a division or vertical container the sibling above or below is used:
                    // going up lands at its end, going down at its start.
                    var sibling = direction < 0 ? child.Previous : child.Next;
                    if (sibling != null)
                    {
                        return direction < 0 ? End(sibling, ref infixPosition) : Start(sibling, ref infixPosition);
                    }
                }
                child = parent;
            }
            return null;
        }

        #endregion
    }
}
