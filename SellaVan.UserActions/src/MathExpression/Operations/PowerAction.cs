namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

  using SellaVan.UserActions.Actions.MathExpression.Helpers;

  using SellaVan.UserActions.History;


  /// <summary>
  /// The power action.
  /// </summary>
  internal class PowerAction : MetaUserAction
  {
    /// <summary>
    /// The expression.
    /// </summary>
    private IMathExpressionRegion expression;

    
    /// <summary>
    /// Initializes a new instance of the <see cref="PowerAction"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    public PowerAction(IMathExpressionRegion expression)
    {
      this.expression = expression;
    }

    /// <summary>
    /// The build algorithm.
    /// </summary>
    protected override void BuildAlgorithm()
    {
      this.BuildAction<InsertBinaryContainerOperation>(new InsertBinaryContainerOperation(expression, expression.Create.Get<IPowerTokenFactory>().New()));
    }
  }
}
