namespace SellaVan.UserActions.Actions.MathExpression
{
  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens;

  using SellaVan.UserActions.Actions.MathExpression.Utils;


  /// <summary>
  /// The left arrow key action.
  /// </summary>
  public class LeftArrowKeyAction : ArrowKeyAction
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="LeftArrowKeyAction"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    public LeftArrowKeyAction(IMathExpressionRegion expression)
      : base(expression)
    {
    }

    /// <summary>
    /// The get new token.
    /// </summary>
    /// <param name="token">
    /// The token.
    /// </param>
    /// <param name="infixPosition">
    /// The infix position.
    /// </param>
    /// <returns>
    /// The <see cref="IMathToken"/>.
    /// </returns>
    protected override IMathToken GetNewToken(IMathToken token, ref bool infixPosition)
    {
      return TokenNavigationUtils.PreviousToken(token, ref infixPosition);
    }
  }
}
