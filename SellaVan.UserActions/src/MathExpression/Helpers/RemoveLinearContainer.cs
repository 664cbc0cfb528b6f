namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
  using System;
  using System.Linq;

  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens;

  using SellaVan.UserActions.Actions.MathExpression;


  /// <summary>
  /// The remove linear container.
  /// </summary>
  internal class RemoveLinearContainer : ExpressionAction
  {
    /// <summary>
    /// Gets or sets the old parent.
    /// </summary>
    private IContainerToken OldParent { get; set; }

    /// <summary>
    /// Gets or sets the tokens.
    /// </summary>
    private IMathToken[] Tokens { get; set; }

    /// <summary>
    /// Gets or sets the old parent index.
    /// </summary>
    private int OldParentIndex { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="RemoveLinearContainer"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    /// <param name="oldParent">
    /// The old parent.
    /// </param>
    /// <param name="separatorOperation">
    /// The separator operation.
    /// </param>
    /// <exception cref="ArgumentOutOfRangeException">
    /// </exception>
    public RemoveLinearContainer(IMathExpressionRegion expression, IContainerToken oldParent, IMathToken separatorOperation = null)
      : base(expression)
    {
      OldParent = oldParent;
      Tokens = OldParent.Tokens.ToArray();

      if (oldParent is IStaticContainerToken && Tokens.Length > 2)
      {
        throw new ArgumentOutOfRangeException("oldParent");
      }

      this.SeparatorOperation = separatorOperation;
    }

    /// <summary>
    /// The new parent.
    /// </summary>
    private IDynamicContainerToken newParent;

    private IMathToken SeparatorOperation;

    private StoreEditingLineAction storeEditingLine;

    private AddLinearContainer addContainer;

    /// <summary>
    /// The do.
    /// </summary>
    public override void Do()
    {
      storeEditingLine = new StoreEditingLineAction(Expression);

      addContainer = new AddLinearContainer(Expression, new [] { OldParent });
      addContainer.Do();

      newParent = OldParent.Parent as IDynamicContainerToken;

      OldParentIndex = OldParent.IndexOfThis;
      newParent.Remove(OldParent);

      var index = OldParentIndex;

      for (var i = 0; i < Tokens.Length; ++i)
      {
        var token = Tokens[i];

        if (OldParentIndex != index && SeparatorOperation != null)
        {
          newParent.Insert(index++, this.SeparatorOperation);
        }

        newParent.Insert(index++, token);
      }

      storeEditingLine.Do();
    }

    /// <summary>
    /// The undo.
    /// </summary>
    public override void Undo()
    {
      storeEditingLine.Redo();

      for (var i = 0; i < Tokens.Length; ++i)
      {
        var token = Tokens[i];
        newParent.Remove(token);

        if (i > 0 && this.SeparatorOperation != null)
        {
          newParent.Remove(this.SeparatorOperation);
        }

        OldParent.Replace(i, token);
      }

      newParent.Insert(OldParentIndex, OldParent);

      addContainer.Undo();

      storeEditingLine.Undo();
    }

    /// <summary>
    /// The redo.
    /// </summary>
    public override void Redo()
    {
      storeEditingLine.Undo();

      addContainer.Redo();
      newParent.Remove(OldParent);

      var index = OldParentIndex;

      for (var i = 0; i < Tokens.Length; ++i)
      {
        var token = Tokens[i];

        if (OldParentIndex != index && this.SeparatorOperation != null)
        {
          newParent.Insert(index++, this.SeparatorOperation);
        }

        newParent.Insert(index++, token);
      }

      storeEditingLine.Redo();
    }
  }
}
