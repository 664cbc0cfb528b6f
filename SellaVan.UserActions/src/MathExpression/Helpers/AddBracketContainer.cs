/*
 * Wraps a run of sibling tokens in a given bracket token: the bracket takes the first token's
 * place in its parent, and the tokens move inside it in order. Do records the parent and each
 * token's original index before changing anything, and Undo uses those indexes to put the tokens
 * back. When the parent is not a linear container, only the first token is wrapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    class AddBracketContainer : ExpressionAction
    {
        private IMathToken[] Tokens { get; set; }

        private int[] indexes;

        private IContainerToken oldParent;

        private readonly IBracketToken bracketToken;

        public AddBracketContainer(IMathExpressionRegion expression, IEnumerable<IMathToken> tokens, IBracketToken bracketToken) 
            : base(expression)
        {
            // The sequence is copied to an array once. It must hold at least one token, because
            // every method reads Tokens[0].
            Tokens = tokens.ToArray();
            this.bracketToken = bracketToken;
        }

        public override void Do()
        {
            oldParent = Tokens[0].Parent;
            indexes = Tokens.Select((token) => { return token.IndexOfThis; }).ToArray();

            oldParent.Replace(Tokens[0], bracketToken);
            bracketToken.Add(Tokens[0]);
            
            if (oldParent is ILinearContainerToken)
            {
                foreach (var token in Tokens.Skip(1))
                {
                    (oldParent as ILinearContainerToken).Remove(token);
                    bracketToken.Add(token);
                }
            }
        }

        public override void Undo()
        {
            oldParent.Replace(bracketToken, Tokens[0]);
            bracketToken.Remove(Tokens[0]);
            
            if (oldParent is ILinearContainerToken)
            {
                for (int i = 1; i < Tokens.Length; i++)
                {
                   bracketToken.Remove(Tokens[i]);
                }
                // Tokens are reinserted in ascending order of their recorded indexes. For tokens
                // at 2, 3 and 4, the first returns to 2 by Replace, then inserting at 3 and then
                // at 4 rebuilds the original order.
                for (int i = 1; i < Tokens.Length; i++)
                {
                    (oldParent as ILinearContainerToken).Insert(indexes[i], Tokens[i]);
                }
            }
        }

        public override void Redo()
        {
            oldParent.Replace(Tokens[0], bracketToken);
            bracketToken.Add(Tokens[0]);
            
            if(oldParent is ILinearContainerToken)
            {
                for (int i = 1; i < Tokens.Length; i++)
                {
                    IMathToken token = Tokens[i];
                    (oldParent as ILinearContainerToken).Remove(token);
                }
                for (int i = 1; i < Tokens.Length; i++)
                {
                    IMathToken token = Tokens[i];
                    bracketToken.Add(token);
                }
            }
        }
    }
}
