namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
  
  using SellaVan.UserActions.Actions.MathExpression.Helpers;

  using SellaVan.UserActions.History;


  /// <summary>
  /// The square root action.
  /// </summary>
  internal class SquareRootAction : MetaUserAction
  {
    /// <summary>
    /// The expression.
    /// </summary>
    private IMathExpressionRegion expression;

    /// <summary>
    /// Initializes a new instance of the <see cref="SquareRootAction"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    public SquareRootAction(IMathExpressionRegion expression)
    {
      this.expression = expression;
    }

    /// <summary>
    /// The build algorithm.
    /// </summary>
    protected override void BuildAlgorithm()
    {
      this.BuildAction<InsertUnaryContainerOperation>(new InsertUnaryContainerOperation(expression, expression.Create.Get<ISquareRootTokenFactory>().New()));
    }
  }
}
