/*
 * Right-arrow navigation in a math expression: gives the ArrowKeyAction base the token after the
 * current one, passing infixPosition by reference to TokenNavigationUtils.NextToken.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression
{
  public class RightArrowKeyAction : ArrowKeyAction
  {
    public RightArrowKeyAction(IMathExpressionRegion expression)
      : base(expression)
    {

    }

    protected override IMathToken GetNewToken(IMathToken token, ref bool infixPosition)
    {
      return TokenNavigationUtils.NextToken(token, ref infixPosition);
    }
  }
}
