/*
 * Closes the nearest open bracket around the editing position as an undoable action. Do climbs
 * from the editing-line token until a parent holds an unclosed bracket before it. It then moves
 * the sibling tokens after that bracket into it, up to the token reached, closes the bracket and
 * puts the editing line on it. The moved tokens are kept in a list so that Undo can reinsert them
 * after the reopened bracket and Redo can move them again. The linear-container step and the
 * editing-line record are undone and redone in step with these moves.
 */
namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
  using System.Collections.Generic;

  using SellaVan.Common.Regions.MathExpression;
  using SellaVan.Common.Regions.MathExpression.MathTokens;
  using SellaVan.UserActions.Actions.MathExpression.Helpers;



  /// <summary>
  /// The close bracket action.
  /// </summary>
  internal class CloseBracketAction : ExpressionAction
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="CloseBracketAction"/> class.
    /// </summary>
    /// <param name="expression">
    /// The expression.
    /// </param>
    public CloseBracketAction(IMathExpressionRegion expression) : base(expression)
    {
    }

    /// <summary>
    /// The do.
    /// </summary>
    public override void Do()
    {
      if (Expression == null || Expression.EditingLine.Tokens.Count == 0)
      {
        return;
      }

      storeEditingLine = new StoreEditingLineAction(Expression);

      // In infix position the editing line starts at its first token, otherwise at its last.
      var editingLineToken = EditingLine.InfixPosition ? EditingLine.Tokens[0] : EditingLine.Tokens[EditingLine.Tokens.Count - 1];

      this.selectedToken = editingLineToken;
      while (this.selectedToken.Parent != null && this.GetOpenBracket(this.selectedToken) == null)
      {
        this.selectedToken = this.selectedToken.Parent;
      }

      // Null when the climb reached a token with no parent; then nothing changes, and Undo and
      // Redo do nothing.
      bracket = this.GetOpenBracket(this.selectedToken);

      if (bracket == null)
      {
        return;
      }

      var tokens = bracket.Tokens;

      addContainer = new AddLinearContainer(Expression, tokens);
      addContainer.Do();

      bracketParent = bracket.Parent as ILinearContainerToken;
      bracketContents = bracket;

      if (selectedToken.Parent == bracketParent)
      {
        // Removing an item shifts the next one into iIndex, so iIndex stays fixed: with parent [a,
        // (, b, +, c] and c selected, b, + and c are moved in that order.
        var iIndex = bracket.IndexOfThis + 1;

        while (true)
        {
          var item = bracket.Parent.Tokens[iIndex];
          this.tokens.Add(item);
          bracketParent.Remove(item);
          bracketContents.Add(item);

          if (item == this.selectedToken)
          {
            break;
          }
        }
      }
      else
      {
        // Tokens are taken from the end backwards until the selected token is reached, so they are
        // added to the bracket last first.
        var iIndex = bracket.Parent.Tokens.Count - 1;

        while (true)
        {
          var item = bracket.Parent.Tokens[iIndex];
          this.tokens.Add(item);
          bracketParent.Remove(item);
          bracketContents.Add(item);

          if (item == this.selectedToken)
          {
            break;
          }

          iIndex--;
        }
      }

      bracket.CloseBracket(true);
      Expression.EditingLine.SetEditingLineTokens(bracket, false);
      storeEditingLine.Do();
    }

    StoreEditingLineAction storeEditingLine;
    IMathToken selectedToken;
    IBracketToken bracket;
    List<IMathToken> tokens = new List<IMathToken>();
    ILinearContainerToken bracketParent;
    ILinearContainerToken bracketContents;

    /// <summary>
    /// The undo.
    /// </summary>
    public override void Undo()
    {
      if (this.bracket == null)
      {
        return;
      }
      
      storeEditingLine.Redo();

      this.bracket.CloseBracket(false);
      // Recorded tokens go back right after the bracket, in the order they were moved.
      var newBracketIndex = bracket.IndexOfThis + 1;


      for (var i = 0; i < this.tokens.Count; ++i)
      {
        var item = this.tokens[i];
        bracketContents.Remove(item);
        bracketParent.Insert(newBracketIndex + i, item);
      }

      addContainer.Undo();
      storeEditingLine.Undo();
    }

    /// <summary>
    /// The redo.
    /// </summary>
    public override void Redo()
    {
      if (bracket == null)
      {
        return;
      }
      
      storeEditingLine.Undo();
      addContainer.Redo();

      foreach (var item in tokens)
      {
        bracketParent.Remove(item);
        bracketContents.Add(item);
      }

      bracket.CloseBracket(true);
      storeEditingLine.Redo();
    }

    AddLinearContainer addContainer;

    /// <summary>
    /// The get open bracket.
    /// </summary>
    /// <param name="token">
    /// The token.
    /// </param>
    /// <returns>
    /// The <see cref="IBracketToken"/>.
    /// </returns>
    private IBracketToken GetOpenBracket(IMathToken token)
    {
      // Scans the parent's tokens from the start up to and including token, and returns the first
      // bracket whose closing bracket is not shown; a parent that is not a linear container yields
      // null.
      if (!(token.Parent is ILinearContainerToken) || token.Parent == null)
      {
        return null;
      }
      for (var i = 0; i < (token.Parent as ILinearContainerToken).Tokens.Count; i++)
      {
        var castedToken = (token.Parent as ILinearContainerToken).Tokens[i] as IBracketToken;
        if (castedToken != null && !castedToken.ShowClosingBracket)
        {
          return castedToken;
        }
        if ((token.Parent as ILinearContainerToken).Tokens[i] == token)
        {
          return null;
        }
      }
      return null;
    }
  }
}
