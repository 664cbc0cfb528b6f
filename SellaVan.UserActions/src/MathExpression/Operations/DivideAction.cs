namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

  using SellaVan.UserActions.Actions.MathExpression.Helpers;
  using SellaVan.UserActions.History;


  /// <summary>
  /// The divide action.
  /// </summary>
  internal class DivideAction : MetaUserAction
  {
    /// <summary>
    /// The expression.
    /// </summary>
    private IMathExpressionRegion expression;
    
    
    /// <summary>
    /// Initializes a new instance of the <see cref="DivideAction"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    public DivideAction(IMathExpressionRegion expression)
    {
      this.expression = expression;
    }

    /// <summary>
    /// The build algorithm.
    /// </summary>
    protected override void BuildAlgorithm()
    {
      this.BuildAction<InsertBinaryContainerOperation>(new InsertBinaryContainerOperation(expression, expression.Create.Get<IDivTokenFactory>().New()));
    }
  }
}
