/*
 * Undoable insertion of one symbol token into a text token, either at a given index or appended at
 * the end; undo removes that same symbol, and redo repeats the insertion in the same mode.
 */
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
  internal class InsertSymbolAction : ExpressionAction
  {
    private readonly ITextToken text;
    private readonly ISymbolToken symbol;
    private readonly bool infixPosition;
    private readonly int position;

    public InsertSymbolAction(IMathExpressionRegion expression, ITextToken text, ISymbolToken symbol, int position)
      : base(expression)
    {
      this.text = text;
      this.symbol = symbol;
      infixPosition = true;
      this.position = position;
    }

    /// <summary>
    /// Leaves infixPosition false, so InsertSymbol appends the symbol with Add and position is not
    /// read.
    /// </summary>
    public InsertSymbolAction(IMathExpressionRegion expression, ITextToken text, ISymbolToken symbol)
      : base(expression)
    {
      this.text = text;
      this.symbol = symbol;
    }

    public override void Do()
    {
      InsertSymbol();
    }

    public override void Undo()
    {
      text.Remove(symbol);
    }

    public override void Redo()
    {
      InsertSymbol();
    }

    private void InsertSymbol()
    {
      if (infixPosition)
        text.Insert(position, symbol);
      else
        text.Add(symbol);
    }
  }
}
