/*
 * Builds the undoable steps that insert a unary operation token at the caret. The caret's text is
 * split, and a linear container and a blank text token are added when their checks allow. The
 * operation is then inserted, optionally preceded by an implicit multiply, and the caret moves
 * past it. The editing line is stored first and last, so both caret positions are part of the
 * recorded steps.
 */
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
  internal class InsertUnaryOperation : MetaUserAction
  {
    private readonly IMathExpressionRegion expression;
    private readonly IMathToken operation;
    private readonly bool checkToInsertOperationBefore;

    public InsertUnaryOperation(IMathExpressionRegion expression, IMathToken operation, bool checkToInsertOperationBefore)
    {
      this.expression = expression;
      this.operation = operation;
      this.checkToInsertOperationBefore = checkToInsertOperationBefore;
    }

    protected override void BuildAlgorithm()
    {
      BuildAction(new StoreEditingLineAction(expression));
      // split the expression into two parts
      BuildAction(new SplitTextTokens(expression, expression.EditingLine.Tokens.ToArray(), expression.EditingLine.InfixPosition));

      var linear = new AddLinearContainer(expression, expression.EditingLine.Tokens);
      if (linear.IsValid())
      {
        BuildAction(linear);

      }

      // Only a non-infix caret gets the blank text token, and only when InsertBlankText.IsValid
      // allows it.
      if (!expression.EditingLine.InfixPosition)
      {
         var blankText = new InsertBlankText(expression);
         if (blankText.IsValid())
         {
           BuildAction(blankText);
         }

      }

      BuildAction(new InsertToken(expression, operation));

      if (checkToInsertOperationBefore)
      {
        var operationTokenBefore = operation.Previous;
        // A multiply token is added only when something precedes the operation and that token is
        // not itself an operation, e.g. a number directly before it.
        if ((operationTokenBefore != null) && !(operationTokenBefore is IOperationToken))
        {
          IMathToken multiplyToken = expression.Create.Get<IMultiplyTokenFactory>().New();
          BuildAction(new InsertToken(expression, new[] { operation }, true, multiplyToken));
        }
      }


      bool nextTokenInfix = false;
      IMathToken nextToken = TokenNavigationUtils.NextToken(operation, ref nextTokenInfix);
      if (nextToken != null)
      {
        expression.EditingLine.SetEditingLineTokens(nextToken, nextTokenInfix);
      }
      BuildAction(new StoreEditingLineAction(expression));


    }
  }
}
