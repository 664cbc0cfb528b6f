/*
 * Builds the undoable steps that break an expression line at the caret with a plus-with-line-break
 * token. After the caret's text is split, two runs of tokens are moved into two new text tokens
 * that become parts of a plus-with-line-break token. The first run goes from the last assignment
 * or result token up to the caret, and the second from the caret up to the next such token. An
 * existing plus-with-line-break around the container, or at its start, is extended instead of a
 * new one being created.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.Abstract;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
  internal class PlusWithLineBreakAction : MetaUserAction
  {
    private readonly IMathExpressionRegion expression;
    private readonly IPlusWithLineBreakToken originalPlusWithLineBreakToken;

    public PlusWithLineBreakAction(IMathExpressionRegion expression)
    {
      this.expression = expression;
      // Created once here but inserted only when neither an enclosing nor a leading
      // plus-with-line-break token is found.
      originalPlusWithLineBreakToken = expression.Create.Get<IPlusWithLineBreakTokenFactory>().New();
    }

    protected override void BuildAlgorithm()
    {
      #region move EditingLine tokens to newly created container and add plusWithLineBreakToken

      BuildAction(new StoreEditingLineAction(expression));

      // split the expression into two parts
      BuildAction(new SplitTextTokens(expression, expression.EditingLine.Tokens.ToArray(),
        expression.EditingLine.InfixPosition));

      var insertBlank = new InsertBlankText(expression);
      if (insertBlank.IsValid())
      {
        BuildAction(insertBlank);

        // When the blank text was inserted after the caret, the caret moves to the token after its
        // last editing-line token before the ranges are computed.
        if (insertBlank.IsInsertAfter)
          SetEditingLineToNextToken();
      }

      // move the tokens from plusWithLineBreakToken position to the end point (confirmToken or parent.Tokens.Last) to newly created container
      IMathToken token = expression.EditingLine.Tokens.First;
      IContainerToken parentContainer = token.Parent;
      // The caret token must have a Previous token; everything up to and including Previous lies
      // before the break.
      int parentContainerLastIndex = token.Previous.IndexOfThis;

      List<IMathToken> allTokensList =
        parentContainer.Tokens.Take(parentContainerLastIndex + 1).ToList();
      IMathToken lastConfirmToken = allTokensList.LastOrDefault(mathToken => IsNotValidToken(mathToken)); // assignment/result token
      // Example: parent tokens x, A, y, z, R, where A is an assignment token and R a result token,
      // with the caret on z. They give allTokensList x, A, y, tokensAssignmentList y and
      // tokensFollowingList z, which stops at R. Skip can use IndexOfThis because allTokensList is
      // a prefix of the parent's tokens.
      List<IMathToken> tokensAssignmentList =
        allTokensList.Skip(lastConfirmToken == null ? 0 : lastConfirmToken.IndexOfThis + 1).ToList();

      List<IMathToken> tokensFollowingList =
        parentContainer.Tokens.Skip(parentContainerLastIndex + 1).TakeWhile(mathToken => IsValidToken(mathToken)).ToList();

      ITextToken tokenPrevious = expression.Create.Get<ITextTokenFactory>().New();
      ITextToken tokenNext = expression.Create.Get<ITextTokenFactory>().New();

      if (parentContainer.Parent != null && parentContainer.Parent is IPlusWithLineBreakToken)
      {
        IPlusWithLineBreakToken plusWithLineBreakToken = parentContainer.Parent as IPlusWithLineBreakToken;
        int parentIndex = parentContainer.IndexOfThis;

        // The container already sits inside a plus-with-line-break token, so it is replaced at its
        // index by the two new text tokens; undo removes them and puts the original container back
        // at that index.
        BuildAction(new AbstractAction(() =>
                  {
                    plusWithLineBreakToken.Remove(parentIndex);
                    plusWithLineBreakToken.Insert(parentIndex, tokenPrevious);
                    plusWithLineBreakToken.Insert(parentIndex + 1, tokenNext);
                  },
                  () =>
                  {
                    plusWithLineBreakToken.Remove(tokenNext);
                    plusWithLineBreakToken.Remove(tokenPrevious);
                    plusWithLineBreakToken.Insert(parentIndex, parentContainer);
                  }));

        BuildAction(new MoveTokensToLinearContainer(expression, tokensAssignmentList, tokenPrevious, true));
        BuildAction(new MoveTokensToLinearContainer(expression, tokensFollowingList, tokenNext, true));
      }
      else if (parentContainer.Tokens.First != null && parentContainer.Tokens.First is IPlusWithLineBreakToken)
      {
        IPlusWithLineBreakToken plusWithLineBreakToken = parentContainer.Tokens.First as IPlusWithLineBreakToken;

        // The container already starts with a plus-with-line-break token, so only a new trailing
        // part is added, and only the following tokens move into it.
        BuildAction(new AbstractAction(() => plusWithLineBreakToken.Add(tokenNext),
          () => plusWithLineBreakToken.Remove(tokenNext)));

        BuildAction(new MoveTokensToLinearContainer(expression, tokensFollowingList, tokenNext, true));
      }
      else
      {
        IPlusWithLineBreakToken plusWithLineBreakToken = originalPlusWithLineBreakToken;
        BuildAction(new InsertToken(expression, plusWithLineBreakToken));
        BuildAction(new AbstractAction(() =>
                  {
                    plusWithLineBreakToken.Add(tokenPrevious);
                    plusWithLineBreakToken.Add(tokenNext);
                  },
                  () =>
                  {
                    plusWithLineBreakToken.Remove(tokenNext);
                    plusWithLineBreakToken.Remove(tokenPrevious);
                  }));

        BuildAction(new MoveTokensToLinearContainer(expression, tokensAssignmentList, tokenPrevious, true));
        BuildAction(new MoveTokensToLinearContainer(expression, tokensFollowingList, tokenNext, true));
      }

      // An infix caret is reset onto the moved following tokens, any other caret onto the moved
      // preceding ones.
      if (expression.EditingLine.InfixPosition)
        expression.EditingLine.SetEditingLineTokens(expression.EditingLine.InitialPosition, tokensFollowingList, false);
      else
        expression.EditingLine.SetEditingLineTokens(expression.EditingLine.InitialPosition, tokensAssignmentList, false);

      BuildAction(new StoreEditingLineAction(expression));

      #endregion
    }

    private void SetEditingLineToNextToken()
    {
      bool nextTokenInfix = false;
      IMathToken nextToken = TokenNavigationUtils.NextToken(expression.EditingLine.Tokens.Last, ref nextTokenInfix);
      if (nextToken != null)
        expression.EditingLine.SetEditingLineTokens(nextToken, nextTokenInfix);
    }

    private static bool IsAssignmentToken(IMathToken token)
    {
      return (token is IAssignmentToken || token is IGlobalAssignmentToken);
    }

    private static bool IsResultToken(IMathToken token)
    {
      return (token is IResultToken);
    }

    /// <summary>
    /// Assignment, global assignment and result tokens bound the runs that are moved; any other
    /// token is movable.
    /// </summary>
    private static bool IsNotValidToken(IMathToken token)
    {
      return IsAssignmentToken(token) || IsResultToken(token);
    }

    private static bool IsValidToken(IMathToken token)
    {
      return !IsNotValidToken(token);
    }
  }
}
