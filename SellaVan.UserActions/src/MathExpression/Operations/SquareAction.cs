/*
 * Squares the current selection of a math expression by moving it into the base of a power token
 * whose exponent is the text 2. The editing line is snapshotted, an unknown operator beside the
 * selection is deleted, and a linear container is added when its action is valid. The tokens are
 * then collected, the power is inserted in their place, they are moved into its base and a closing
 * snapshot is taken.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Operations
{
    internal class SquareAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;

        public SquareAction(IMathExpressionRegion expression)
        {
            this.expression = expression;
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new StoreEditingLineAction(expression));
            // With an infix position the token before the first selected one is checked; otherwise
            // the token after the last.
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
            // A lone symbol token is replaced by its parent so that the enclosing token moves as a
            // whole.
            if (expression.EditingLine.Tokens.Count == 1 && expression.EditingLine.Tokens[0] is ISymbolToken)
            {
                tokens.Add(expression.EditingLine.Tokens[0].Parent);
            }
            else
            {
                tokens.AddRange(expression.EditingLine.Tokens);
            }

            var powerToken = expression.Create.Get<IPowerTokenFactory>().New();

            powerToken.Exponent = expression.Create.Get<ITextTokenFactory>().New("2");

            BuildAction(new InsertToken(expression, tokens, expression.EditingLine.InfixPosition, powerToken));

            // The selection fills the base, while the exponent keeps the text 2 set above.
            BuildAction(new MoveTokensToLinearContainer(expression, tokens, powerToken.Mantisa));

            // The editing line ends on the exponent rather than on the whole power, with the flag
            // passed as false.
            expression.EditingLine.SetEditingLineTokens(powerToken.Exponent, false);

            BuildAction(new StoreEditingLineAction(expression));
        }
    }
}
