namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

  using SellaVan.UserActions.Actions.MathExpression.Helpers;
  using SellaVan.UserActions.History;


  /// <summary>
  /// The plus action.
  /// </summary>
  internal class PlusAction : MetaUserAction
  {
    /// <summary>
    /// The expression.
    /// </summary>
    private readonly IMathExpressionRegion expression;


    /// <summary>
    /// Initializes a new instance of the <see cref="PlusAction"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    public PlusAction(IMathExpressionRegion expression)
    {
      this.expression = expression;
    }

    /// <summary>
    /// The build algorithm.
    /// </summary>
    protected override void BuildAlgorithm()
    {
      this.BuildAction<InsertBinaryOperation>(new InsertBinaryOperation(this.expression, this.expression.Create.Get<IPlusTokenFactory>().New()));
    }
  }
}
