/*
 * Keeps a token tree (TokenManager) and its visual areas (AreaManager) in step for one math
 * expression region, with AreaMappings linking each token to its area. Each public edit calls both
 * managers: Add, Insert and Replace go token side first, then area side, then rebuild areas below
 * the new token and reset highlight colours. Remove runs in the opposite order. SetResult swaps
 * the contents of the top-level result token without clearing highlights, then drops mappings for
 * tokens no longer reachable from the root. Lookups by id or screen point only find tokens that
 * have an area mapping.
 */
namespace SellaVan.Document.Model.Regions.MathExpression
{
    using SellaVan.Common.Constants;
    using SellaVan.Common.Regions.MathExpression;
    using SellaVan.Common.Regions.MathExpression.Areas;
    using SellaVan.Common.Regions.MathExpression.MathTokens;
    using SellaVan.Common.Regions.MathExpression.MathTokens.Factories;
    using SellaVan.Document.Model.Regions.MathExpression.MathTokens;
    using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;
    using SellaVan.Document.Views.Regions.MathExpression.Areas;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using System;

    internal class ExpressionManager : IExpressionManager
    {
        IMathExpressionRegion IExpressionManager.MathExpression { get { return MathExpression; } }

        internal Dictionary<IMathToken, IArea> AreaMappings { get; private set; }

        internal IEditingLineArea EditingLineArea { get { return this.AreaManager.EditingLineArea; } }

        internal ContainerArea Areas { get; private set; }

        internal TokenManager TokenManager { get; private set; }

        private AreaManager AreaManager { get; set; }

        internal MathExpressionRegion MathExpression { get; private set; }

        internal LinearContainerToken TokenContainer { get; private set; }

        /// <summary>
        /// When false, HideMessage does nothing, so edits made inside SetResult leave error colours
        /// on screen; SetResult's finally block always sets it back to true.
        /// </summary>
        private bool allowHideMessage = true;

        #region Constructors

        /// <summary>
        /// The root container and both managers are built before any token is added, because the
        /// default editing token added at the end goes through both managers.
        /// </summary>
        public ExpressionManager(MathExpressionRegion mathRegion)
        {
            MathExpression = mathRegion;
            AreaMappings = new Dictionary<IMathToken, IArea>();
            TokenContainer = new LinearContainerToken(this);
            AreaManager = new AreaManager(this);
            TokenManager = new TokenManager(this);

            // The root is registered in AreaMappings by hand, and its area's Content becomes the
            // region's root area, so everything drawn hangs below it.
            Areas = (ContainerArea)AreaManager.Builder.CreateArea(TokenContainer);
            AreaMappings[TokenContainer] = Areas;
            mathRegion.Content.RootArea = Areas.Content;

            CreateDefaultEditingToken();
        }

        /// <summary>
        /// Starts every expression with one empty text token in the root and puts the editing line
        /// on it in infix position, so there is always a place to type.
        /// </summary>
        private void CreateDefaultEditingToken()
        {
            var token = TokenManager.Create.Get<ITextTokenFactory>().New("");

            this.Add(TokenContainer, token);
            this.SetEditingLineTokens(token, new IMathToken[] { token }, true);
        }

        #endregion

        #region Methods

        #region Generic

        /// <summary>
        /// Adds the specified token to the specified dynamic container token
        /// </summary>
        public void Add(IDynamicContainerToken container, IMathToken token)
        {
            TokenManager.Add(container, token);
            AreaManager.Add(container, token);

            InvalidateChildren(token);
            HideMessage();
        }
        /// <summary>
        /// Adds the specified symbol to the specified text token
        /// Specialized method because it does not consider symbol tokens like normal tokens
        /// </summary>
        public void Add(ITextToken container, ISymbolToken token)
        {
            TokenManager.Add(container, token);
            AreaManager.AddSymbol(container, token);

            HideMessage();
        }

        /// <summary>
        /// Inserts the specified token on the index in the specified container
        /// </summary>
        public void Insert(IDynamicContainerToken container, int index, IMathToken token)
        {
            TokenManager.Insert(container, index, token);
            AreaManager.Insert(container, index, token);

            InvalidateChildren(token);
            HideMessage();
        }
        /// <summary>
        /// Inserts the specified symbol on the index in the specified text token
        /// Specialized method because it does not consider symbol tokens like normal tokens
        /// </summary>
        public void Insert(ITextToken container, int index, ISymbolToken token)
        {
            TokenManager.Insert(container, index, token);
            AreaManager.InsertSymbol(container, index, token);

            HideMessage();
        }

        /// <summary>
        /// Removes the specified token from the specified dynamic container token
        /// </summary>
        public void Remove(IDynamicContainerToken container, IMathToken token)
        {
            // Area side goes first here, the reverse of Add and Insert, so AreaManager acts while
            // the token is still in its container.
            AreaManager.Remove(container, token);
            TokenManager.Remove(container, token);

            HideMessage();
        }
        /// <summary>
        /// Removes the specified symbol from the specified text token
        /// Specialized method because it does not consider symbol tokens like normal tokens
        /// </summary>
        public void Remove(ITextToken container, ISymbolToken token)
        {
            AreaManager.RemoveSymbol(container, token);
            TokenManager.Remove(container, token);

            HideMessage();
        }

        /// <summary>
        /// Replaces the specifed target token in the specified container with the supplied token
        /// </summary>
        public void Replace(IContainerToken container, IMathToken source, IMathToken destination)
        {
            TokenManager.Replace(container, source, destination);
            AreaManager.Replace(container, source, destination);

            InvalidateChildren(destination);
            HideMessage();
        }
        /// <summary>
        /// Replaces the specified index in the target container with supplied token
        /// </summary>
        public void Replace(IContainerToken container, int index, IMathToken token)
        {
            // The index must be valid for container.Tokens; the token found there becomes the
            // source for the token-based Replace.
            Replace(container, container.Tokens[index], token);
        }
        /// <summary>
        /// Sets the editing line to the given collection of tokens
        /// </summary>
        public void SetEditingLineTokens(IMathToken initialPosition, IEnumerable<IMathToken> tokens, bool infixPosition)
        {
            TokenManager.SetEditingLineTokens(initialPosition, tokens, infixPosition);
            AreaManager.SetEditingLineTokens(tokens, infixPosition);
        }

        public void CloseBracket(IBracketToken bracket, bool bracketClosed)
        {
            TokenManager.CloseBracket(bracket, bracketClosed);
            AreaManager.CloseBracket(bracket);
        }

        #endregion

        #region Result

        /// <summary>
        /// Old contents pass their properties to the new result before the swap, so settings carry
        /// over. If the result was selected in the editing line, the selection moves to the new
        /// result in non-infix position. With no top-level result token nothing changes, but
        /// mappings are still synchronised.
        /// </summary>
        public void SetResult(IMathToken result)
        {
            allowHideMessage = false;
            try
            {
                IResultToken resultToken = TokenContainer.Tokens.FirstOrDefault(token => token is IResultToken) as IResultToken;
                if (resultToken != null)
                {
                    resultToken.Contents.Properties.CopyTo(result.Properties);
                    if (((IMathExpressionRegion)MathExpression).EditingLine.IsResultSelected())
                    {
                        Replace(resultToken, resultToken.Contents, result);
                        SetEditingLineTokens(result, new IMathToken[] { result }, false);
                    }
                    else
                    {
                        Replace(resultToken, resultToken.Contents, result);
                    }
                }
            }
            finally
            {
                allowHideMessage = true;
                // Runs even if replacing throws, so the hide flag is never left false and stale
                // mappings are pruned either way.
                SynchronizeAreaMapping();
            }
        }

        private void SynchronizeAreaMapping()
        {
            List<IMathToken> liveTokens = new List<IMathToken> { TokenContainer };
            liveTokens.AddRange(GetLiveTokens(TokenContainer.Tokens));
            // Orphans are gathered with ToList before removal, because removing keys from a
            // Dictionary while enumerating it throws.
            List<IMathToken> orphans = AreaMappings.Keys.Where(token => !liveTokens.Contains(token)).ToList();
            foreach (IMathToken orphan in orphans)
            {
                AreaMappings.Remove(orphan);
            }
        }

        /// <summary>
        /// Depth-first, parent before children, descending into every IContainerToken; the root
        /// itself is added by the caller.
        /// </summary>
        private static IEnumerable<IMathToken> GetLiveTokens(IEnumerable<IMathToken> tokens)
        {
            List<IMathToken> liveTokens = new List<IMathToken>();
            foreach (IMathToken token in tokens)
            {
                liveTokens.Add(token);
                if (token is IContainerToken)
                {
                    liveTokens.AddRange(GetLiveTokens((token as IContainerToken).Tokens));
                }
            }
            return liveTokens;
        }

        /// <summary>
        /// Only the root's direct children are searched, so a result token nested deeper is not
        /// found and null is returned.
        /// </summary>
        public IMathToken GetResult()
        {
            IResultToken resultToken = TokenContainer.Tokens.FirstOrDefault(token => token is IResultToken) as IResultToken;
            if (resultToken == null)
            {
                return null;
            }

            return resultToken.Contents;            
        }

		public IList<IMathToken> GetMatrixTokens() {
			return TokenContainer.Tokens.Where(token => token is IMatriceToken).ToList();
		}

        #endregion

        #region Token

        /// <summary>
        /// Returns the token found by id
        /// </summary>
        public IMathToken GetTokenById(Guid id)
        {
            // Searches only mapped tokens and returns null when no key has that id.
            return AreaMappings.Keys.FirstOrDefault(token => token.Id.Equals(id));
        }

        /// <summary>
        /// Returns the token within the specified location
        /// </summary>
        public IMathToken GetTokenAtLocation(Point location, out bool infixPosition)
        {
            // setup default
            infixPosition = true;

            int index;

            // The area under the point may belong to an inner part of a token, so the loop climbs
            // parents until it reaches an area that has a token; null means no mapped area
            // contains the point.
            IArea area = this.AreaManager.GetAreaAtLocation(location, out index);
            
            while ((area != null) && !AreaMappings.ContainsValue(area))
            {
                area = area.Parent;
            }
            if (area == null)
            {
                return null;
            }
            // Single requires exactly one token mapped to this area; two tokens sharing an area
            // would throw.
            var pair = AreaMappings.Single(x => x.Value == area);
            IMathToken foundToken = pair.Key;
            // For a text token with 3 symbols, index 2 returns symbol Tokens[1] with infix false;
            // index 0 returns the text token with infix true; index 3 returns the text token with
            // infix false.
            if (foundToken is TextToken && index > 0 && index < (foundToken as TextToken).Count)
            {
                foundToken = (foundToken as TextToken).Tokens[index - 1];
                infixPosition = false;
            }
            else
            {
                infixPosition = index == 0;
            }
            return foundToken;
        }

        #endregion

        #region Error

        public void ClearErrorHighlighting()
        {
            ClearColor();
        }

        public void SetErrorHighlighting(Guid startTokenId, Guid endTokenId)
        {
            IMathToken startToken = GetTokenById(startTokenId);
            IMathToken endToken = GetTokenById(endTokenId);
            // Colours start and then each following sibling through Next until endToken is
            // reached. If endToken is missing or is not a later sibling, colouring runs to the end
            // of the sibling chain. A start token with no parent is skipped.
            if (startToken != null && startToken.Parent != null)
            {
                while (startToken != null)
                {
                    AreaManager.SetColor(startToken, HighlightingColors.Error);
                    if (startToken == endToken)
                    {
                        break;
                    }
                    startToken = startToken.Next;
                }
            }
        }

        #endregion

        #region Warning

        public void ClearWarningHighlighting()
        {
            // Clears zigzags on every mapped token, not just those set by SetWarningHighlighting.
            foreach (IMathToken token in AreaMappings.Keys)
            {
                AreaManager.ClearUnderlineZigzag(token);
            }
        }

        public void SetWarningHighlighting(Guid tokenId)
        {
            IMathToken token = GetTokenById(tokenId);
            if (token != null)
            {
                AreaManager.SetUnderlineZigzag(token);
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Invalidates the specified token and all it's children
        /// </summary>
        public void InvalidateChildren(IMathToken token)
        {
            // Invalidate Dynamic
            if (token is IDynamicContainerToken)
            {
                foreach (IMathToken child in (token as IDynamicContainerToken).Tokens)
                {
                    AreaManager.Add(token as IDynamicContainerToken, child);
                    InvalidateChildren(child);
                }
            }
            // invalidate Symbols
            if (token is ITextToken)
            {
                AreaManager.AddSymbols(token as ITextToken, (token as ITextToken).Tokens.Cast<ISymbolToken>());
            }
            // Invalidate Static
            if (token is IStaticContainerToken)
            {
                IStaticContainerToken staticToken = (IStaticContainerToken)token;
                for (int i = 0; i < staticToken.Tokens.Count; i++)
                {
                    AreaManager.Replace(staticToken, i, staticToken.Tokens[i]);
                    InvalidateChildren(staticToken.Tokens[i]);
                }
            }

        }

        /// <summary>
        /// Invalidates the given token by replacing it with itself in its parent.
        /// </summary>
        public void InvalidateToken(IMathToken token)
        {
            // Token must have a parent; replacing it with itself makes the parent refresh that
            // slot.
            token.Parent.Replace(token, token);
        }

        /// <summary>
        /// Hides any messages on the boundaries
        /// </summary>
        private void HideMessage()
        {
            if (allowHideMessage)
            {
                ClearColor();
            }
        }

        /// <summary>
        /// True when the token or any ancestor is a result token, so ClearColor leaves result
        /// contents in their own colour.
        /// </summary>
        private static Boolean CheckIsResultToken(IMathToken token)
        {
            while ((token != null) && !(token is IResultToken))
            {
                token = token.Parent;
            }
            return (token is IResultToken);
        }


        /// <summary>
        /// Clears the colour of the tokens in the current maps
        /// </summary>
        private void ClearColor()
        {
            // Every mapped token outside a result goes back to the region's foreground brush,
            // which removes error colouring.
            Brush brush = MathExpression.Look.ForeColor;
            foreach (IMathToken token in AreaMappings.Keys.Where(token => !CheckIsResultToken(token)))
            {
                AreaManager.SetColor(token, brush);
            }
        }

		/// <summary>
		/// Copies the current size of each matrix token's table area into its "Width" and "Height"
		/// properties; mappings where either side is some other type are skipped.
		/// </summary>
		public void UpdateTokensProperties() {
			foreach(var mapping in AreaMappings) {
				if(mapping.Key is IMatriceToken && mapping.Value is ITableArea) {
					var matriceToken = mapping.Key as IMatriceToken;
					var tableArea = mapping.Value as ITableArea;

					matriceToken.Properties["Width"] = tableArea.Width;
					matriceToken.Properties["Height"] = tableArea.Height;
				}
			}
		}

        #endregion

        #endregion
    }
}
