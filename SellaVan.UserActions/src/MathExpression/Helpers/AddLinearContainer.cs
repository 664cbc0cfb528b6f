/*
 * Wraps a run of tokens that sit in a static container into a new linear container, which takes
 * the place of the first token. Each token's old index is recorded so Undo can put it back in its
 * original slot. Tokens that already have a linear parent are rejected by IsValid, and Do also
 * does nothing unless the parent is a static container. In either case newParent stays null, which
 * turns Undo and Redo into no-ops.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    class AddLinearContainer : ExpressionAction
    {
        private IMathToken[] Tokens { get; set; }
        private int[] indexes;
        private IStaticContainerToken oldParent;
        private ILinearContainerToken newParent;

        public AddLinearContainer(IMathExpressionRegion expression, IEnumerable<IMathToken> tokens) : base(expression)
        {
            Tokens = tokens.ToArray();
            // When the selection is a single symbol, its parent container is used instead, so the
            // whole enclosing token is wrapped rather than one character.
            if ((Tokens.Length == 1) && (Tokens[0] is ISymbolToken)) Tokens = new IContainerToken[] { Tokens[0].Parent };
        }

        public AddLinearContainer(IMathExpressionRegion expression)
            : this(expression, expression.EditingLine.Tokens)
        {
        }

        public bool IsValid()
        {
            return !(Tokens[0].Parent is ILinearContainerToken);
        }

        public override void Do()
        {
            if (!IsValid()) return;

            var parent = Tokens[0].Parent;

            if (parent is IStaticContainerToken)
            {
                oldParent = parent as IStaticContainerToken;
                newParent = Expression.Create.Get<ILinearContainerTokenFactory>().New();
                // Indexes are taken before Replace changes the parent; Undo later puts Tokens[i]
                // back at indexes[i].
                indexes = Tokens.Select(token => token.IndexOfThis).ToArray();
                // The new container takes the first token's slot, and then every token, including
                // the first, is added to it in the original order.
                Tokens[0].Parent.Replace(Tokens[0], newParent);
                foreach (var token in Tokens) newParent.Add(token);
            }
        }

        public override void Undo()
        {
            // newParent is set only when Do took the static-container branch, so a skipped Do
            // makes Undo a no-op.
            if (newParent == null) return;
            for (int i = 0; i < Tokens.Length; i++)
            {
                newParent.Remove(Tokens[i]);
                // Each token is detached from the wrapper and reinstated at the index it had in
                // the old static parent.
                oldParent.Replace(indexes[i], Tokens[i]);
            }

        }

        public override void Redo()
        {
            if (newParent == null) return;
            Tokens[0].Parent.Replace(Tokens[0], newParent);
            foreach (var token in Tokens) newParent.Add(token);
        }
    }
}
