/*
 * Moves the editing line to the last place that repeated NextToken steps can reach.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression
{
    /// <summary>
    /// Moves the editing line to the end of the expression.
    /// </summary>
    public class EndArrowKeyAction : ArrowKeyAction
    {
        public EndArrowKeyAction(IMathExpressionRegion expression)
            : base(expression)
        {
        }

        protected override IMathToken GetNewToken(IMathToken token, ref bool infixPosition)
        {
            bool position = infixPosition;
            IMathToken next = TokenNavigationUtils.NextToken(token, ref position);
            // NextToken returns the same token and flag when no next place exists, so the loop
            // stops at that fixed point. Both token and flag are compared because one step can
            // change only the flag, for example from before a symbol to after it.
            while (next != token || position != infixPosition)
            {
                token = next;
                infixPosition = position;
                next = TokenNavigationUtils.NextToken(token, ref position);
            }
            return token;
        }
    }
}
