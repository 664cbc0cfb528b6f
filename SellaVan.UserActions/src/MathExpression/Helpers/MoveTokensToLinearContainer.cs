namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens;
  using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

  using SellaVan.UserActions.Actions.MathExpression;


  /// <summary>
  /// The move tokens to linear container.
  /// </summary>
  internal class MoveTokensToLinearContainer : ExpressionAction
  {
    /// <summary>
    /// Gets or sets the tokens.
    /// </summary>
    private IMathToken[] Tokens { get; set; }

    /// <summary>
    /// The indexes.
    /// </summary>
    private int[] indexes;

    /// <summary>
    /// Gets or sets the parent token.
    /// </summary>
    private IContainerToken ParentToken { get; set; }
    
    /// <summary>
    /// Gets or sets the old parent.
    /// </summary>
    private IDynamicContainerToken OldParent { get; set; }

    /// <summary>
    /// Gets or sets the token to replace.
    /// </summary>
    private IMathToken TokenToReplace { get; set; }

    /// <summary>
    /// Gets or sets the token to replace index.
    /// </summary>
    private int TokenToReplaceIndex { get; set; }

    /// <summary>
    /// Gets or sets the always use container.
    /// </summary>
    private bool AlwaysUseContainer { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="MoveTokensToLinearContainer"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    /// <param name="tokens">
    /// The tokens.
    /// </param>
    /// <param name="tokenToReplace">
    /// The token to replace.
    /// </param>
    public MoveTokensToLinearContainer(IMathExpressionRegion expression, IEnumerable<IMathToken> tokens, IMathToken tokenToReplace)
        : this(expression, tokens, tokenToReplace, false)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MoveTokensToLinearContainer"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    /// <param name="tokens">
    /// The tokens.
    /// </param>
    /// <param name="tokenToReplace">
    /// The token to replace.
    /// </param>
    /// <param name="alwaysUseContainer">
    /// The always use container.
    /// </param>
    public MoveTokensToLinearContainer(IMathExpressionRegion expression, IEnumerable<IMathToken> tokens, IMathToken tokenToReplace, bool alwaysUseContainer)
      : base(expression)
    {
      Tokens = tokens.ToArray();
      this.TokenToReplace = tokenToReplace;
      ParentToken = tokenToReplace.Parent;
      TokenToReplaceIndex = TokenToReplace.IndexOfThis;
      AlwaysUseContainer = alwaysUseContainer;
    }

    /// <summary>
    /// The do.
    /// </summary>
    /// <exception cref="InvalidOperationException">
    /// </exception>
    public override void Do()
    {
      if (Tokens == null || Tokens.Length < 1)
      {
        throw new InvalidOperationException("The Tokens must have at least one element");
      }

      if (!(Tokens[0].Parent is IDynamicContainerToken))
      {
        throw new InvalidOperationException("Parent token must be IDynamicContainerToken");
      }

      OldParent = Tokens[0].Parent as IDynamicContainerToken;

      indexes = Tokens.Select(token => token.IndexOfThis).ToArray();

      PrivateRedo();
    }

    /// <summary>
    /// The undo.
    /// </summary>
    public override void Undo()
    {
      if (Tokens == null || Tokens.Length < 1 || OldParent == null)
      {
        return;
      }

      if (Tokens.Length == 1 && !this.AlwaysUseContainer)
      {
        ParentToken.Replace(Tokens[0], TokenToReplace);
        OldParent.Insert(indexes[0], Tokens[0]);
        return;
      }

      for (var i = 0; i < Tokens.Length; ++i)
      {
        OldParent.Insert(indexes[i], Tokens[i]);
      }

      ParentToken.Replace(TokenToReplaceIndex, TokenToReplace);
    }

    /// <summary>
    /// The redo.
    /// </summary>
    public override void Redo()
    {
      PrivateRedo();
    }

    /// <summary>
    /// The private redo.
    /// </summary>
    private void PrivateRedo()
    {
      if (Tokens == null || Tokens.Length < 1 || OldParent == null)
      {
        return;
      }

      if (Tokens.Length == 1 && !this.AlwaysUseContainer)
      {
        OldParent.Remove(Tokens[0]);
        ParentToken.Replace(TokenToReplace, Tokens[0]);
        return;
      }

      var linearContainer = Expression.Create.Get<ILinearContainerTokenFactory>().New();
      ParentToken.Replace(TokenToReplace, linearContainer);

      foreach (var token in Tokens)
      {
        OldParent.Remove(token);
        linearContainer.Add(token);
      }
    }
  }
}
