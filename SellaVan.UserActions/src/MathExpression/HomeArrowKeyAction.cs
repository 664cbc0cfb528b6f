/*
 * Puts the editing line at the start of the expression by stepping back with PreviousToken until a
 * step changes neither the token nor the infix flag.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression
{
    /// <summary>
    /// Moves the editing line to the start of the expression.
    /// </summary>
    public class HomeArrowKeyAction : ArrowKeyAction
    {
        public HomeArrowKeyAction(IMathExpressionRegion expression)
            : base(expression)
        {
        }

        protected override IMathToken GetNewToken(IMathToken token, ref bool infixPosition)
        {
            bool position = infixPosition;
            IMathToken previous = TokenNavigationUtils.PreviousToken(token, ref position);
            // The loop stops at the first step that returns the same token and flag. For example,
            // from C the steps go to B, then A, then A again, so A is returned and its flag goes
            // back through ref.
            while (previous != token || position != infixPosition)
            {
                token = previous;
                infixPosition = position;
                previous = TokenNavigationUtils.PreviousToken(token, ref position);
            }
            return token;
        }
    }
}
