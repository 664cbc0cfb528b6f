/*
 * Puts the current selection of a math expression into the divisor of a fraction whose dividend is
 * the text 1. It follows the same sequence as the power-based operations: snapshot the editing
 * line, drop an unknown operator beside the selection, and add a linear container when valid. It
 * then collects the tokens, inserts the fraction, moves the tokens into it and snapshots again.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class InverseAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public InverseAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new StoreEditingLineAction(expression));

            // The neighbour checked is the token before the selection in infix position, otherwise
            // the token after it.
            var unknownOperationToken = (expression.EditingLine.InfixPosition
                                   ? expression.EditingLine.Tokens.First.Previous
                                   : expression.EditingLine.Tokens.Last.Next) as IUnknownOperationToken;
            if (unknownOperationToken != null)
            {
                BuildAction(new DeleteToken(expression, unknownOperationToken, expression.EditingLine.InfixPosition));
            }

            var addContainerAction = new AddLinearContainer(expression);
            if (addContainerAction.IsValid())
            {
                BuildAction(addContainerAction);
            }

            var tokens = new List<IMathToken>();
            // A single symbol token stands in for its parent, which is what gets moved.
            if (expression.EditingLine.Tokens.Count == 1 && expression.EditingLine.Tokens[0] is ISymbolToken)
            {
                tokens.Add(expression.EditingLine.Tokens[0].Parent);
            }
            else
            {
                tokens.AddRange(expression.EditingLine.Tokens);
            }


            var divToken = expression.Create.Get<IDivTokenFactory>().New();

            divToken.Dividend = expression.Create.Get<ITextTokenFactory>().New("1");

            BuildAction(new InsertToken(expression, tokens, expression.EditingLine.InfixPosition, divToken));

            BuildAction(new MoveTokensToLinearContainer(expression, tokens, divToken.Divisor));

            // Unlike the power-based operations, the editing line ends on the fraction token
            // itself, with the flag passed as false.
            expression.EditingLine.SetEditingLineTokens(divToken, false);

            BuildAction(new StoreEditingLineAction(expression));
        }
    }
}
