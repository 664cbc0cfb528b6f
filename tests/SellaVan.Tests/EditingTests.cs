/*
 * Walks the math editing line across a small expression built from test tokens and records each
 * caret place it passes. Txt, Sym, PlusT and Lin form a read-only tree, and the Box constructor
 * sets each child's Owner, which gives it Parent, Previous and Next. Walk applies a navigation
 * step through the Move delegate and stops once a step returns the same token and the same side.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.UserActions.Actions.MathExpression.Utils;
using Xunit;

namespace SellaVan.Tests
{
    public class EditingTests
    {
        /// <summary>
        /// Matches the signatures of TokenNavigationUtils.NextToken and PreviousToken, so either
        /// can be passed as a method group; the step reports the new caret side through
        /// infixPosition.
        /// </summary>
        private delegate IMathToken Move(IMathToken token, ref bool infixPosition);

        /// <summary>
        /// The arrow keys walk the editing line over every place of "ab+c" and stay at its edges,
        /// where the canvas hands the arrow on to the cross cursor.
        /// </summary>
        [Fact]
        public void EditingLineWalksThroughAnExpressionAndStopsAtItsEdges()
        {
            var ab = new Txt('a', 'b');
            var c = new Txt('c');
            // The container is kept only for its constructor, which sets Owner on ab, the plus and
            // c so that their Previous and Next find each other.
            new Lin(ab, new PlusT(), c);

            // Neither list has a place on the plus token: if a step stopped there, Walk would
            // throw at its ITextToken cast.
            Assert.Equal(new[] { "|ab", "a|", "ab|", "|c", "c|" }, Walk(ab, true, TokenNavigationUtils.NextToken));
            Assert.Equal(new[] { "c|", "|c", "ab|", "a|", "|ab" }, Walk(c, false, TokenNavigationUtils.PreviousToken));
        }

        private static List<string> Walk(IMathToken token, bool infixPosition, Move move)
        {
            var places = new List<string>();
            while (true)
            {
                var text = token is ISymbolToken ? ((ISymbolToken)token).Char.ToString() : ((ITextToken)token).GetText();
                // An infix position is the caret before the token's text, so "|ab" is before ab
                // and "a|" is after the symbol a.
                places.Add(infixPosition ? "|" + text : text + "|");

                // The step gets a copy so the old position is still there to compare; a step that
                // changes neither the token nor the side marks an edge and ends the walk.
                bool infix = infixPosition;
                var next = move(token, ref infix);
                if (next == token && infix == infixPosition)
                {
                    return places;
                }
                token = next;
                infixPosition = infix;
            }
        }

        private class Node : IMathToken
        {
            public Guid Id { get; private set; }
            public Box Owner;
            public IContainerToken Parent { get { return Owner; } }
            /// <summary>
            /// The outermost Lin has no Owner, so its own IndexOfThis, Previous and Next throw
            /// NullReferenceException; only its children may be asked.
            /// </summary>
            public int IndexOfThis { get { return Owner.Items.IndexOf(this); } }
            public IMathToken Previous { get { return IndexOfThis > 0 ? Owner.Items[IndexOfThis - 1] : null; } }
            public IMathToken Next { get { return IndexOfThis < Owner.Items.Count - 1 ? Owner.Items[IndexOfThis + 1] : null; } }
            public ITokenProperties Properties { get { return null; } }
        }

        private class Sym : Node, ISymbolToken
        {
            public Sym(char c) { Char = c; }
            public char Char { get; private set; }
        }

        private class PlusT : Node, IPlusToken { }

        private class Box : Node, IContainerToken, ITokens
        {
            public readonly List<Node> Items;
            /// <summary>
            /// Items keeps the given order, and each item gets this box as its Owner; a Node placed
            /// in two boxes keeps only the last one.
            /// </summary>
            protected Box(IEnumerable<Node> items) { Items = items.ToList(); Items.ForEach(item => item.Owner = this); }
            public ITokens Tokens { get { return this; } }
            public int Count { get { return Items.Count; } }
            public IMathToken this[int index] { get { return Items[index]; } }
            public IMathToken First { get { return Items.FirstOrDefault(); } }
            public IMathToken Last { get { return Items.LastOrDefault(); } }
            IMathToken ITokens.Previous(IMathToken token) { return token.Previous; }
            IMathToken ITokens.Next(IMathToken token) { return token.Next; }
            public IEnumerator<IMathToken> GetEnumerator() { return Items.Cast<IMathToken>().GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            /// <summary>
            /// Box, Txt and Lin throw NotSupportedException from every add, insert, remove and
            /// replace member.
            /// </summary>
            public void Replace(IMathToken source, IMathToken destination) { throw new NotSupportedException(); }
            public void Replace(int index, IMathToken token) { throw new NotSupportedException(); }
        }

        private class Txt : Box, ITextToken
        {
            public Txt(params char[] chars) : base(chars.Select(c => new Sym(c))) { }
            /// <summary>
            /// Cast&lt;Sym&gt; holds because the constructor fills a Txt only with Sym children;
            /// Txt('a', 'b') gives the text ab.
            /// </summary>
            public string GetText() { return new string(Items.Cast<Sym>().Select(s => s.Char).ToArray()); }
            public void Add(ISymbolToken token) { throw new NotSupportedException(); }
            public void Insert(int index, ISymbolToken token) { throw new NotSupportedException(); }
            public void Remove(ISymbolToken token) { throw new NotSupportedException(); }
        }

        private class Lin : Box, ILinearContainerToken
        {
            public Lin(params Node[] tokens) : base(tokens) { }
            public void Add(IMathToken token) { throw new NotSupportedException(); }
            public void Add(IEnumerable<IMathToken> tokens) { throw new NotSupportedException(); }
            public void Insert(int index, IMathToken token) { throw new NotSupportedException(); }
            public void Remove(IMathToken token) { throw new NotSupportedException(); }
            public void Remove(int index) { throw new NotSupportedException(); }
            public void Replace(IEnumerable<IMathToken> oldTokens, IEnumerable<IMathToken> newTokens) { throw new NotSupportedException(); }
        }
    }
}
