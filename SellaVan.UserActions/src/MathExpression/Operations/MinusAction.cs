namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

  using SellaVan.UserActions.Actions.MathExpression.Helpers;
  using SellaVan.UserActions.History;


  /// <summary>
  /// The minus action.
  /// </summary>
  internal class MinusAction : MetaUserAction
  {
    /// <summary>
    /// The expression.
    /// </summary>
    private readonly IMathExpressionRegion expression;

    
    /// <summary>
    /// Initializes a new instance of the <see cref="MinusAction"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    public MinusAction(IMathExpressionRegion expression)
    {
      this.expression = expression;
    }

    /// <summary>
    /// The build algorithm.
    /// </summary>
    protected override void BuildAlgorithm()
    {
      this.BuildAction<InsertUnaryOperation>(new InsertUnaryOperation(this.expression, this.expression.Create.Get<IMinusTokenFactory>().New(), false));
    }
  }
}
