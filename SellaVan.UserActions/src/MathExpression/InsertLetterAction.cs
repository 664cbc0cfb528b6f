/*
 * Handles typing a character into a math expression region, and creates and activates a new
 * expression when the active region is not one. The new symbol token goes into the text at the
 * caret, or into a fresh blank text joined by a multiply when the caret sits on a container. A
 * leading number in that text is then split off with an implicit multiply, and the caret moves
 * past the symbol. Finally any previous result is replaced with an empty text token, the region's
 * message is cleared and the selection is confirmed.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.Actions.Region;
using SellaVan.UserActions.Actions.Selection;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression
{
  public class InsertLetterAction : MetaUserAction
  {
    private readonly ICanvasSurface canvas;
    private readonly char symbol;

    public InsertLetterAction(ICanvasSurface canvas, char symbol)
    {
      this.canvas = canvas;
      this.symbol = symbol;
    }

    protected override void BuildAlgorithm()
    {
      IMathExpressionRegion expression = canvas.ActiveRegion as IMathExpressionRegion;

      if (expression == null)
      {
        expression = BuildAction(new CreateNewExpressionMetaAction(canvas)).MathExpression;
        BuildAction(new SetActiveRegionAction(canvas, expression));
      }

      BuildAction(new StoreEditingLineAction(expression));
      ISymbolToken newToken = expression.Create.Get<ISymbolTokenFactory>().New(symbol);
      bool infixPosition = expression.EditingLine.InfixPosition;

      // An infix caret is read at its first editing-line token, otherwise at its last one.
      IMathToken currentEditPositionToken = expression.EditingLine.InfixPosition ?
        expression.EditingLine.Tokens[0] : expression.EditingLine.Tokens[expression.EditingLine.Tokens.Count - 1];

      if (currentEditPositionToken is ISymbolToken)
      {
        // On a symbol, the new symbol goes right after it in the enclosing text token.
        BuildAction(new InsertSymbolAction(expression, currentEditPositionToken.Parent as ITextToken, newToken, currentEditPositionToken.IndexOfThis + 1));
      }
      else if (currentEditPositionToken is ITextToken)
      {
        BuildAction(infixPosition
                    ? new InsertSymbolAction(expression, currentEditPositionToken as ITextToken, newToken, 0)
                    : new InsertSymbolAction(expression, currentEditPositionToken as ITextToken, newToken));
      }
      else if (currentEditPositionToken is IContainerToken)
      {
        AddLinearContainer linear = new AddLinearContainer(expression, expression.EditingLine.Tokens);
        if (linear.IsValid())
          BuildAction(linear);

        // Next to a container, the character starts a new blank text token that is separated from
        // the container by a multiply token.
        ITextToken textToken = BuildAction(new InsertBlankText(expression)).BlankTextToken;
        IMathToken multiplyToken = expression.Create.Get<IMultiplyTokenFactory>().New();
        BuildAction(new InsertToken(expression, multiplyToken));
        BuildAction(new InsertSymbolAction(expression, textToken, newToken, 0));
      }

      SplitNumericalExpression(newToken, expression);

      bool nextTokenInfix = true;
      IMathToken nextToken = TokenNavigationUtils.NextToken(newToken, ref nextTokenInfix);
      expression.EditingLine.SetEditingLineTokens(nextToken, false);

      BuildAction(new StoreEditingLineAction(expression));

      if (expression.Result != null)
        expression.Result = expression.Create.Get<ITextTokenFactory>().New();
      canvas.CoreMessageProvider.ClearMessage(expression);
      BuildAction(new ConfirmSelectionAction(canvas));
    }

    /// <summary>
    /// Finds the longest prefix of the new symbol's text that double.TryParse accepts. For example,
    /// text 2x parses at 2 and fails at 2x, so the text is split after the 2 and a multiply is
    /// inserted, giving 2 times x. Nothing happens when the text does not start with a number, is
    /// wholly numeric, or its text token belongs to a string token.
    /// </summary>
    private void SplitNumericalExpression(ISymbolToken newToken, IMathExpressionRegion expression)
    {
      if (newToken.Parent != null && !(newToken.Parent.Parent is IStringToken))
      {
        string sTemp = string.Empty;
        ISymbolToken splitToken = null;

        foreach (ISymbolToken token in newToken.Parent.Tokens)
        {
          sTemp += token.Char;
          double d;
          if (!double.TryParse(sTemp, out d))
            break;
          splitToken = token;
        }

        if (splitToken != null && splitToken.Next != null)
        {
          BuildAction(new SplitTextTokens(expression, new[] { splitToken }, true));
          var multiply = expression.Create.Get<IMultiplyTokenFactory>().New();
          BuildAction(new InsertToken(expression, multiply));
        }
      }
    }
  }
}
