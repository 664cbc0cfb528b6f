/*
 * Inserts NewToken into the dynamic container that holds the reference tokens: before the first
 * one when infix, after the last one otherwise. The short constructor uses the editing line's
 * tokens and caret side as the reference. Do and Redo share Run, which works out the index from
 * the tokens' current positions.
 */
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    class InsertToken : ExpressionAction
    {
        private IMathToken[] Tokens { get; set; }
        private bool InfixPosition { get; set; }
        public IMathToken NewToken { get; private set; }

        public InsertToken(IMathExpressionRegion expression, System.Collections.Generic.IEnumerable<IMathToken> tokens, bool infixPosition, IMathToken newToken)
            : base(expression)
        {
            // ToArray fixes the reference tokens at construction, so later changes to the editing
            // line do not change where the insertion goes.
            Tokens = tokens.ToArray();
            InfixPosition = infixPosition;
            NewToken = newToken;
        }

        public InsertToken(IMathExpressionRegion expression, IMathToken newToken)
            : this(expression, expression.EditingLine.Tokens, expression.EditingLine.InfixPosition, newToken)
        {
        }

        public override void Do()
        {
            Run();
        }

        public override void Undo()
        {
            // Undo removes NewToken from the first reference token's parent, the same container
            // that Run inserted into.
            IContainerToken parent = Tokens[0].Parent;
            (parent as IDynamicContainerToken).Remove(NewToken);
        }

        public override void Redo()
        {
            Run();
        }

        void Run()
        {
            IContainerToken parent = Tokens[0].Parent;
            // For reference tokens at indexes 1..2, infix inserts at 1 and pushes them right;
            // otherwise the token goes in at 3.
            if (InfixPosition)
            {
                (parent as IDynamicContainerToken).Insert(Tokens[0].IndexOfThis, NewToken);
            }
            else
            {
                (parent as IDynamicContainerToken).Insert(Tokens[Tokens.Length - 1].IndexOfThis + 1, NewToken);
            }
        }
    }
}
