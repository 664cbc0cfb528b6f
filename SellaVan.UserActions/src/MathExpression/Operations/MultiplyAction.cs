namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

  using SellaVan.UserActions.Actions.MathExpression.Helpers;

  using SellaVan.UserActions.History;
  
  /// <summary>
  /// The multiply action.
  /// </summary>
  internal class MultiplyAction : MetaUserAction
  {
    /// <summary>
    /// The expression.
    /// </summary>
    private IMathExpressionRegion expression;

    
    /// <summary>
    /// Initializes a new instance of the <see cref="MultiplyAction"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    public MultiplyAction(IMathExpressionRegion expression)
    {
      this.expression = expression;
    }

    /// <summary>
    /// The build algorithm.
    /// </summary>
    protected override void BuildAlgorithm()
    {
      this.BuildAction<InsertBinaryOperation>(new InsertBinaryOperation(expression, expression.Create.Get<IMultiplyTokenFactory>().New()));
    }
  }
}
