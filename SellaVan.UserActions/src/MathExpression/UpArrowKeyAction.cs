/*
 * Picks the new token for the up-arrow key in a math expression: ArrowKeyAction holds the shared
 * handling, and this subclass only supplies TokenNavigationUtils.UpToken, which may update
 * infixPosition through its ref parameter.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class UpArrowKeyAction : ArrowKeyAction
    {
        #region Constructor

        public UpArrowKeyAction(IMathExpressionRegion expression)
            : base(expression)
        {
        }

        #endregion

        #region ArrowKeyAction members

        protected override IMathToken GetNewToken(IMathToken token, ref bool infixPosition)
        {
            return TokenNavigationUtils.UpToken(token, ref infixPosition);
        }

        #endregion
    }
}
