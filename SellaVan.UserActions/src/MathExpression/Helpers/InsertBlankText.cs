/*
 * Inserts an empty text token beside the editing-line tokens in a dynamic container: before the
 * first token when the caret is infix, after the last otherwise. Nothing is inserted when a text
 * token is already on that side. Validity is decided once, in the constructor. Do skips the
 * insertion when that check fails, but Undo and Redo do not check it again.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    using System;

    class InsertBlankText : ExpressionAction
    {
        private ITokens Tokens { get; set; }
        private bool InfixPosition { get; set; }

        public ITextToken BlankTextToken { get; private set; }

        public bool IsInsertBefore { get; private set; }
        public bool IsInsertAfter { get; private set; }

        public InsertBlankText(IMathExpressionRegion expression, ITokens tokens, bool infixPosition)
            : base(expression)
        {
            Tokens = tokens;
            InfixPosition = infixPosition;
            BlankTextToken = Expression.Create.Get<ITextTokenFactory>().New();
            // At most one of the two flags can be true, because one requires InfixPosition and the
            // other requires its negation.
            IsInsertBefore = InfixPosition && !(Tokens.First.Previous is ITextToken) && Tokens.First.Parent is IDynamicContainerToken;
            IsInsertAfter = !InfixPosition && !(Tokens.Last.Next is ITextToken) && Tokens.Last.Parent is IDynamicContainerToken;
        }

        public InsertBlankText(IMathExpressionRegion expression)
            : this(expression, expression.EditingLine.Tokens, expression.EditingLine.InfixPosition)
        {
        }

        public bool IsValid()
        {
            return IsInsertBefore || IsInsertAfter;
        }

        public override void Do()
        {
            if (!IsValid()) return;
            InsertBlankTextToken();
        }

        /// <summary>
        /// Removal is done through the first token's parent, which is the same container that
        /// InsertBlankTextToken inserts into.
        /// </summary>
        public override void Undo()
        {
            (Tokens.First.Parent as IDynamicContainerToken).Remove(BlankTextToken);
        }

        public override void Redo()
        {
            InsertBlankTextToken();
        }

        private void InsertBlankTextToken()
        {
            // The neighbour is checked again at run time, and an exception is thrown if a text
            // token now occupies the side that would be filled.
            if (InfixPosition && !(Tokens.First.Previous is ITextToken))
            {
                (Tokens.First.Parent as IDynamicContainerToken).Insert(Tokens.First.IndexOfThis, BlankTextToken);
            }
            else
            {
                // The after-case index is the last token's index plus one; for tokens at indexes
                // 2..3, the blank text goes to 4. The parent is taken from the first token.
                if (!InfixPosition && !(Tokens.Last.Next is ITextToken))
                {
                    (Tokens.First.Parent as IDynamicContainerToken).Insert(Tokens.Last.IndexOfThis + 1, BlankTextToken);
                }
                else
                {
                    throw new InvalidOperationException("Can't insert blank text!");
                }
            }
        }
    }
}
