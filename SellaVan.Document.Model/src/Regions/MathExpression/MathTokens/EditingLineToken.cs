/*
 * Holds the token list that marks the editing position in an expression and hands every change of
 * that position to the expression manager. Both SetEditingLineTokens overloads end in
 * Manager.SetEditingLineTokens. IsResultSelected inspects the expression's editing line by walking
 * each token's parent chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
    internal class EditingLineToken : MathToken, IEditingLineToken
    {
        ITokens IEditingLineToken.Tokens
        {
            get { return Tokens; }
        }

        public Tokens Tokens { get; private set; }

        public bool InfixPosition { get; set; }

        public IMathToken InitialPosition { get; set; }

        public EditingLineToken(IExpressionManager manager)
            : base(manager)
        {
            Tokens = new Tokens(null);
        }

        public void SetEditingLineTokens(IMathToken initialPosition, IEnumerable<IMathToken> tokens, bool infixPosition)
        {
            // An absent or empty sequence becomes a one-item array holding initialPosition, so the
            // manager always receives at least one token.
            if (tokens == null || tokens.Count() == 0)
                tokens = new[] { initialPosition };

            Manager.SetEditingLineTokens(initialPosition, tokens, infixPosition);
        }

        public void SetEditingLineTokens(IMathToken initialPosition, bool infixPosition)
        {
            SetEditingLineTokens(initialPosition, new[] { initialPosition }, infixPosition);
        }

        public bool IsResultSelected()
        {
            // Reads the expression's editing line through the manager, not this instance's own
            // Tokens.
            ITokens exTokens = Manager.MathExpression.EditingLine.Tokens;
            for (int i = 0; i < exTokens.Count; i++)
            {
                IMathToken parent = exTokens[i];
                // Climbs to the nearest IResultToken ancestor or to the root. An empty list never
                // enters the loop and returns false.
                while (!(parent is IResultToken) && parent.Parent != null)
                    parent = parent.Parent;

                if (parent is IResultToken)
                    return true;
            }

            return false;
        }
    }
}
