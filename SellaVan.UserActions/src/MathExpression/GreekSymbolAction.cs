/*
 * Toggles one symbol between a Latin letter and its paired Greek letter. The symbol token is
 * replaced at the same index in its text-token parent, and the editing line moves past it. The
 * reverse table is filled once from the forward table in the static constructor. A
 * StoreEditingLineAction created in Do runs after the swap, and Undo and Redo call its Redo and
 * Undo around the token swap in opposite orders.
 */
using System.Collections.Generic;

using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;

using SellaVan.UserActions.Actions.MathExpression.Helpers;
using SellaVan.UserActions.Actions.MathExpression.Utils;

namespace SellaVan.UserActions.Actions.MathExpression
{
    public class GreekSymbolAction : ExpressionAction
    {
        private ISymbolToken oldSymbol;
        private ISymbolToken newSymbol;
        private ITextToken parent;
        private StoreEditingLineAction storeEditingLine;
        private int index;

        private static Dictionary<char, char> charsEnGr = new Dictionary<char, char>
        {
            {'A', 'Α'}, {'a', 'α'}, {'B', 'Β'}, {'b', 'β'}, {'C', 'Χ'}, {'c', 'χ'}, {'D', 'Δ'}, {'d', 'δ'}, {'E', 'Ε'}, {'e', 'ε'}, {'F', 'Φ'}, {'f', 'φ'}, {'G', 'Γ'}, {'g', 'γ'}, {'H', 'Η'}, {'h', 'η'}, 
            {'I', 'Ι'}, {'i', 'ι'}, {'J', 'ϑ'}, {'j', 'ϕ'}, {'K', 'Κ'}, {'k', 'κ'}, {'L', 'Λ'}, {'l', 'λ'}, {'M', 'Μ'}, {'m', 'μ'}, {'N', 'Ν'}, {'n', 'ν'}, {'O', 'Ο'}, {'o', 'ο'}, {'P', 'Π'}, {'p', 'π'}, 
            {'Q', 'Θ'}, {'q', 'θ'}, {'R', 'Ρ'}, {'r', 'ρ'}, {'S', 'Σ'}, {'s', 'σ'}, {'T', 'Τ'}, {'t', 'τ'}, {'U', 'Υ'}, {'u', 'υ'}, {'V', 'ς'}, {'v', 'ϖ'}, {'W', 'Ω'}, {'w', 'ω'}, {'X', 'Ξ'}, {'x', 'ξ'}, 
            {'Y', 'Ψ'}, {'y', 'ψ'}, {'Z', 'Ζ'}, {'z', 'ζ'}
        };

        private static Dictionary<char, char> charsGrEn = new Dictionary<char, char>();
        
        static GreekSymbolAction()
        {
            foreach (var item in charsEnGr)
            {
                // Each Greek value becomes a key pointing back to its Latin letter, so 'a' maps to
                // 'α' and 'α' maps back to 'a'.
                charsGrEn[item.Value] = item.Key;
            }
        }

        public GreekSymbolAction(IMathExpressionRegion expression, ISymbolToken symbol) : base(expression)
        {
            this.oldSymbol = symbol;
        }

        public override void Do()
        {
            storeEditingLine = new StoreEditingLineAction(Expression);

            var char1 = oldSymbol.Char;
            char char2 = char1;
            // The forward table is tried first. A char found in neither table leaves char2 equal
            // to char1, so nothing is swapped and newSymbol stays null, which makes Undo and Redo
            // no-ops.
            if (charsEnGr.ContainsKey(char1))
            {
                char2 = charsEnGr[char1];
            }
            else if (charsGrEn.ContainsKey(char1))
            {
                char2 = charsGrEn[char1];
            }

            if (char2 != char1)
            {
                parent = oldSymbol.Parent as ITextToken;
                // The index is read before the removal, so the new symbol lands where the old one
                // was.
                index = oldSymbol.IndexOfThis;
                newSymbol = Expression.Create.Get<ISymbolTokenFactory>().New(char2);

                parent.Remove(oldSymbol);
                parent.Insert(index, newSymbol);

                bool unused = true;
                // The editing line moves to the token after the new symbol, and the ref flag set
                // by NextToken is not read.
                Expression.EditingLine.SetEditingLineTokens(TokenNavigationUtils.NextToken(newSymbol, ref unused), false);
            }

            storeEditingLine.Do();
        }

        public override void Undo()
        {
            if (newSymbol != null)
            {
                storeEditingLine.Redo();

                parent.Remove(newSymbol);
                parent.Insert(index, oldSymbol);

                storeEditingLine.Undo();
            }
        }

        public override void Redo()
        {
            if (newSymbol != null)
            {
                storeEditingLine.Undo();

                parent.Remove(oldSymbol);
                parent.Insert(index, newSymbol);

                storeEditingLine.Redo();
            }
        }
    }
}
