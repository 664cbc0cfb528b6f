/*
 * Down-arrow caret movement: the base arrow-key action asks this subclass for the new token, and
 * TokenNavigationUtils.DownToken picks it from the current one.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression
{
  public class DownArrowKeyAction : ArrowKeyAction
  {
    public DownArrowKeyAction(IMathExpressionRegion expression)
      : base(expression)
    {
    }

    protected override IMathToken GetNewToken(IMathToken token, ref bool infixPosition)
    {
      return TokenNavigationUtils.DownToken(token, ref infixPosition);
    }
  }
}
