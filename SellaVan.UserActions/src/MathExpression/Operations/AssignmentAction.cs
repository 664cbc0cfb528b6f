namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

  using SellaVan.UserActions.Actions.MathExpression.Helpers;
  using SellaVan.UserActions.History;


  /// <summary>
  /// The assignment action.
  /// </summary>
  internal class AssignmentAction : MetaUserAction
  {
    /// <summary>
    /// The expression.
    /// </summary>
    private readonly IMathExpressionRegion expression;

    
    /// <summary>
    /// Initializes a new instance of the <see cref="AssignmentAction"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    public AssignmentAction(IMathExpressionRegion expression)
    {
      this.expression = expression;
    }

    /// <summary>
    /// The build algorithm.
    /// </summary>
    protected override void BuildAlgorithm()
    {
      this.BuildAction<InsertAssignmentOperation>(new InsertAssignmentOperation(this.expression, this.expression.Create.Get<IAssignmentTokenFactory>().New()));
    }
  }
}
