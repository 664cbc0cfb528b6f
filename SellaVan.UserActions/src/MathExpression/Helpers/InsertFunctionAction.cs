/*
 * Builds, between two StoreEditingLineAction steps, the wrapping of the editing-line tokens in a
 * bracket container headed by a text token with the given name. An unknown-operation token next to
 * the editing line is removed first, and the editing line ends after the last wrapped token.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    /// <summary>
    /// Puts the tokens at the editing line into brackets after the function name.
    /// </summary>
    internal class InsertFunctionAction : MetaUserAction
    {
        private readonly IMathExpressionRegion expression;
        private readonly string name;

        public InsertFunctionAction(IMathExpressionRegion expression, string name)
        {
            this.expression = expression;
            this.name = name;
        }

        protected override void BuildAlgorithm()
        {
            BuildAction(new StoreEditingLineAction(expression));

            // The neighbour checked is the token before the first editing-line token in infix
            // position, otherwise the one after the last; a missing neighbour gives null and
            // nothing is deleted.
            var unknownOperationToken = (expression.EditingLine.InfixPosition
                                             ? expression.EditingLine.Tokens.First.Previous
                                             : expression.EditingLine.Tokens.Last.Next) as IUnknownOperationToken;
            if (unknownOperationToken != null)
            {
                BuildAction(new DeleteToken(expression, unknownOperationToken, expression.EditingLine.InfixPosition));
            }

            var addContainerAction = new AddLinearContainer(expression);
            // The linear container step is built only when it reports itself valid.
            if (addContainerAction.IsValid())
            {
                BuildAction(addContainerAction);
            }

            var tokens = new List<IMathToken>();
            // A single symbol at the editing line stands for its whole text, so the parent text is
            // wrapped instead of one character.
            if (expression.EditingLine.Tokens.Count == 1 && expression.EditingLine.Tokens[0] is ISymbolToken)
            {
                tokens.Add(expression.EditingLine.Tokens[0].Parent);
            }
            else
            {
                tokens.AddRange(expression.EditingLine.Tokens);
            }

            // An empty name adds no name token, leaving plain brackets.
            if (name.Length > 0)
            {
                BuildAction(new InsertToken(expression, tokens, true, expression.Create.Get<ITextTokenFactory>().New(name)));
            }

            BuildAction(new AddBracketContainer(expression, tokens, expression.Create.Get<IBracketTokenFactory>().New()));

            // The editing line is placed after the last wrapped token, for example after the whole
            // text when a single symbol was chosen.
            expression.EditingLine.SetEditingLineTokens(tokens.Last(), false);

            BuildAction(new StoreEditingLineAction(expression));
        }
    }
}
