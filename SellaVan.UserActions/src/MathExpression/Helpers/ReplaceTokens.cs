/*
 * An undoable action that puts a sequence of tokens in place of a single token, inserting them in
 * order at the replaced token's index within its parent. The constructor records every token's
 * current index and both parents, so it must run before the tree changes. Do and Redo share one
 * path; Undo moves each token back to its recorded index, then restores the replaced token.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.UserActions.Actions.MathExpression.Helpers
{
    internal class ReplaceTokens : ExpressionAction
    {
        private IMathToken[] Tokens { get; set; }
        private int[] Indexes { get; set; }
        private IDynamicContainerToken OldParent { get; set; }
        private IDynamicContainerToken ParentToken { get; set; }
        private IMathToken TokenToReplace { get; set; }
        private int TokenToReplaceIndex { get; set; }

        public ReplaceTokens(IMathExpressionRegion expression, IEnumerable<IMathToken> tokens, IMathToken tokenToReplace)
            : base(expression)
        {
            Tokens = tokens.ToArray();
            Indexes = Tokens.Select(token => token.IndexOfThis).ToArray();
            // The source parent is taken from the first token alone, so all tokens are expected to
            // share it; an empty sequence throws here.
            OldParent = Tokens[0].Parent as IDynamicContainerToken;
            ParentToken = tokenToReplace.Parent as IDynamicContainerToken;
            TokenToReplace = tokenToReplace;
            TokenToReplaceIndex = tokenToReplace.IndexOfThis;
        }

        public override void Do()
        {
            PrivateRedo();
        }

        public override void Undo()
        {
            // Restoring tokens in ascending order rebuilds the original positions, because each
            // recorded index was valid once the earlier tokens were back in place.
            for (int i = 0; i < Tokens.Length; i++)
            {
                int index = Indexes[i];
                IMathToken token = Tokens[i];

                ParentToken.Remove(token);
                OldParent.Insert(index, token);
            }
            ParentToken.Insert(TokenToReplaceIndex, TokenToReplace);
        }

        public override void Redo()
        {
            PrivateRedo();
        }

        private void PrivateRedo()
        {
            ParentToken.Remove(TokenToReplace);

            for (int i = 0; i < Tokens.Length; i++)
            {
                IMathToken token = Tokens[i];

                OldParent.Remove(token);
                // For example, replacing the token at index 2 with three tokens places them at
                // indexes 2, 3 and 4.
                ParentToken.Insert(TokenToReplaceIndex + i, token);
            }
        }
    }
}
