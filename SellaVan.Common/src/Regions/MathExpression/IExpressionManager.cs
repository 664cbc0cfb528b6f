/*
 * Edits the token tree of one math expression region. Tokens are added, inserted and removed in
 * dynamic containers, and symbol tokens are handled the same way inside text tokens. Any
 * container's token can be replaced, either by reference or by position. For editing, the editing
 * line's tokens can be set from an initial position, and a bracket's closed state can be set. A
 * single token can also be invalidated.
 */
using System.Collections.Generic;
using System.Windows;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Common.Regions.MathExpression
{
    public interface IExpressionManager
    {
        #region Mathexpression

        ///
        /// Provides access to the mathematical expression.
        /// 
        IMathExpressionRegion MathExpression { get; }
        #endregion

        #region Internal

        // add a token to the container
        void Add(IDynamicContainerToken container, IMathToken token);
        void Insert(IDynamicContainerToken container, int index, IMathToken token);
        void Remove(IDynamicContainerToken container, IMathToken token);

        // add a token to the container
        void Add(ITextToken container, ISymbolToken token);
        void Insert(ITextToken container, int index, ISymbolToken token);
        void Remove(ITextToken container, ISymbolToken token);

        // replace a token from the container
        void Replace(IContainerToken container, IMathToken source, IMathToken destination);
        /// <summary>
        /// This overload replaces whatever token sits at the index, instead of locating a source
        /// token first.
        /// </summary>
        void Replace(IContainerToken container, int index, IMathToken token);

        #endregion

        #region Editing

        void SetEditingLineTokens(IMathToken initialPosition, IEnumerable<IMathToken> tokens, bool infixPosition);

        void CloseBracket(IBracketToken bracket, bool bracketClosed);
        #endregion

        void InvalidateToken(IMathToken token); 
    }
}
