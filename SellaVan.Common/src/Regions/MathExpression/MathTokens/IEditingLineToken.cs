/*
 * Token for the editing line that stores an initial position token, an infix-position flag and a
 * token sequence. Both SetEditingLineTokens overloads set the position and the flag, and only one
 * of them also sets the tokens; IsResultSelected reports a yes-or-no state.
 */
using System.Collections.Generic;

namespace SellaVan.Common.Regions.MathExpression.MathTokens
{
    public interface IEditingLineToken : IMathToken
    {
        bool InfixPosition { get; }
        IMathToken InitialPosition { get; }
        ITokens Tokens { get; }

        void SetEditingLineTokens(IMathToken initialPosition, IEnumerable<IMathToken> tokens, bool infixPosition);
        void SetEditingLineTokens(IMathToken initialPosition, bool infixPosition);
        bool IsResultSelected();
    }
}
