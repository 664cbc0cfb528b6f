/*
 * Splits a text token in two at one of its symbols, as an undoable action. When the target is a
 * single symbol with a following sibling, SplitText inserts a new empty text token right after
 * that symbol's text token. It then moves every symbol after the break point into the new token
 * and points the editing line at it. Do and Redo run SplitText between editing-line records. Undo
 * moves the symbols back, removes the new text token and undoes the linear-container step.
 */
namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
  using System.Collections.Generic;

  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens;
  using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

  using SellaVan.UserActions.Actions.MathExpression;


  /// <summary>
  /// The split text tokens.
  /// </summary>
  internal class SplitTextTokens : ExpressionAction
  {
    /// <summary>
    /// Gets or sets the tokens.
    /// </summary>
    private IMathToken[] Tokens { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="SplitTextTokens"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    /// <param name="tokens">
    /// The tokens.
    /// </param>
    /// <param name="infixPosition">
    /// The infix position.
    /// </param>
    public SplitTextTokens(IMathExpressionRegion expression, IMathToken[] tokens, bool infixPosition)
      : base(expression)
    {
      Tokens = tokens;

      if (tokens.Length == 1 && tokens[0] is ITextToken && !infixPosition)
      {
        // A whole text token outside infix position is narrowed to its last symbol, so SplitText
        // only goes ahead if that symbol has a Next.
        Tokens = new IMathToken[] { ((ITextToken)tokens[0]).Tokens.Last };
      }

      this.splitText = Expression.Create.Get<ITextTokenFactory>().New();
    }

    private StoreEditingLineAction storeEditingLine;

    /// <summary>
    /// The do.
    /// </summary>
    public override void Do()
    {
      storeEditingLine = new StoreEditingLineAction(Expression);

      try
      {
        SplitText();
      }
      finally
      {
        // The finally block takes the editing-line record even when SplitText throws.
        storeEditingLine.Do();
      }
    }

    private AddLinearContainer addLinearContainer;
    private readonly ITextToken splitText;

    /// <summary>
    /// Set once a split has happened; Undo skips the merge when no split was made.
    /// </summary>
    private bool splited;

    /// <summary>
    /// The undo.
    /// </summary>
    public override void Undo()
    {
      storeEditingLine.Redo();

      if (this.splited)
      {
        var breakToken = Tokens[0].Parent as ITextToken;
        // The sibling after the break text is the token that SplitText inserted at IndexOfThis +
        // 1.
        var nextText = breakToken.Parent.Tokens.Next(breakToken) as ITextToken;

        while (nextText.Tokens.Count > 0)
        {
          var tempToken = nextText.Tokens[0] as ISymbolToken;
          nextText.Remove(tempToken);
          breakToken.Add(tempToken);
        }

        ((IDynamicContainerToken)breakToken.Parent).Remove(nextText);

        this.addLinearContainer.Undo();
      }

      storeEditingLine.Undo();
    }

    /// <summary>
    /// The redo.
    /// </summary>
    public override void Redo()
    {
      storeEditingLine.Undo();
      try
      {
        this.SplitText();
      }
      finally
      {
        storeEditingLine.Redo();
      }
    }

    /// <summary>
    /// The split text.
    /// </summary>
    public void SplitText()
    {
      if (Tokens.Length == 1 && Tokens[0] is ISymbolToken && Tokens[0].Next != null)
      {
        this.splited = true;
        var symbolToBreak = Tokens[0] as ISymbolToken;
        var textTokenToBreak = Tokens[0].Parent as ITextToken;

        // The first split creates and runs the container step; later splits from Redo replay that
        // same instance.
        if (this.addLinearContainer == null)
        {
          this.addLinearContainer = new AddLinearContainer(Expression, new IMathToken[] { textTokenToBreak });
          this.addLinearContainer.Do();
        }
        else
        {
          this.addLinearContainer.Redo();
        }

        (textTokenToBreak.Parent as IDynamicContainerToken).Insert(textTokenToBreak.IndexOfThis + 1, splitText);
        var index = symbolToBreak.IndexOfThis;

        // Each removal shifts the rest left, so index + 1 keeps pointing at the next symbol:
        // splitting abcd at b (index 1) moves c, then d, which leaves ab and cd.
        while (textTokenToBreak.Tokens.Count > index + 1)
        {
          symbolToBreak = textTokenToBreak.Tokens[index + 1] as ISymbolToken;
          textTokenToBreak.Remove(symbolToBreak);
          splitText.Add(symbolToBreak);
        }

        Expression.EditingLine.SetEditingLineTokens(EditingLine.InitialPosition, new[] { splitText }, true);

      }
    }
  }
}
