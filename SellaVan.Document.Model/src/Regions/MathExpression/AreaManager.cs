using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.Areas;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Document.Model.Regions.MathExpression;
using SellaVan.Common.Regions;
using SellaVan.Document.Views.Regions.MathExpression.Areas;
using System.Windows;
using System.Windows.Controls;
using SellaVan.Document.Views.Regions.MathExpression.Helpers;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Instances;
using SellaVan.Document.Views.Regions.MathExpression.Areas.Views;
using System.Windows.Media;
using System.Windows.Documents;

namespace SellaVan.Document.Model.Regions.MathExpression
{
    internal class AreaManager : IAreaManager
    {
        internal ExpressionManager Expression { get; private set; }
        internal AreaBuilder Builder { get; private set; }

        /// <summary>
        /// Gets the editing line area.
        /// </summary>
        /// <value>The editing line area.</value>
        public IEditingLineArea EditingLineArea { get; private set; }

        /// <summary>
        /// Gets the math expression areas.
        /// </summary>
        /// <value>The math expression areas.</value>
        public IMathExpressionAreas MathExpression
        {
            get { return this.Expression.MathExpression; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AreaManager"/> class.
        /// </summary>
        /// <param name="expression">The expression.</param>
        public AreaManager(ExpressionManager expression)
        {
            this.Expression = expression;
            this.Builder = new AreaBuilder(this);

            this.EditingLineArea = new EditingLineArea(MathExpression);
        }

        private Area CreateArea(IMathToken token)
        {
            return Builder.CreateArea(token);
        }

        private Area GetChildArea(IArea parentArea, IMathToken childToken)
        {
            if (Expression.AreaMappings.ContainsKey(childToken))
            {
                var area = Expression.AreaMappings[childToken] as Area;
                if (area == null)
                {
                    return null;
                }

                do
                {
                    if (parentArea == area.Parent)
                    {
                        return area;
                    }

                    if (area.Parent == null)
                    {
                        return null;
                    }

                    area = area.Parent;
                }
                while (area.Parent != null);
            }

            return null;
        }

        private Area GetParentArea(IMathToken parentToken)
        {
            IArea parent;
            if (Expression.AreaMappings.TryGetValue(parentToken, out parent))
            {
                return parent as Area;
            }
            return null;
        }

        /// <summary>
        /// Adds the specified token to the end of collection
        /// </summary>
        /// <param name="container">The container token.</param>
        /// <param name="token">The token to add.</param>
        public void Add(IDynamicContainerToken container, IMathToken token)
        {
            Debug.Assert(container != null, "container == null");
            Debug.Assert(token != null, "token == null");

            var containerArea = GetParentArea(container) as DynamicContainerArea;
            var newArea = CreateArea(token);

            if (containerArea != null && newArea != null)
            {
                containerArea.Areas.Add(WrapArea(containerArea, null, newArea));
                Expression.AreaMappings[token] = newArea;
            }
        }

        /// <summary>
        /// Inserts the token to the specifed index in collection
        /// </summary>
        /// <param name="container">The container token.</param>
        /// <param name="index">The index.</param>
        /// <param name="token">The token to add.</param>
        public void Insert(IDynamicContainerToken container, int index, IMathToken token)
        {
            Debug.Assert(container != null, "container == null");
            Debug.Assert(token != null, "token == null");

            var containerArea = GetParentArea(container) as DynamicContainerArea;
            var newArea = CreateArea(token);

            if (containerArea != null && newArea != null)
            {
                containerArea.Areas.Insert(index, WrapArea(containerArea, null, newArea));
                Expression.AreaMappings[token] = newArea;
            }
        }

        /// <summary>
        /// Removes the specified token from collection.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="token">The token to remove.</param>
        public void Remove(IDynamicContainerToken container, IMathToken token)
        {
            Debug.Assert(container != null, "container == null");
            Debug.Assert(token != null, "token == null");

            var containerArea = GetParentArea(container) as DynamicContainerArea;
            var currentArea = GetChildArea(containerArea, token);
            if (containerArea != null && currentArea != null)
            {
                containerArea.Areas.Remove(currentArea);
                Expression.AreaMappings.Remove(token);
            }
        }

        /// <summary>
        /// Replaces the specified instance of token with other.
        /// </summary>
        /// <param name="container">The container token.</param>
        /// <param name="source">The token to replace.</param>
        /// <param name="destination">The token to be replaced with.</param>
        public void Replace(IContainerToken container, IMathToken source, IMathToken destination)
        {
            Debug.Assert(container != null, "container == null");
            Debug.Assert(source != null, "source == null");
            Debug.Assert(destination != null, "destination == null");

            var containerArea = GetParentArea(container) as ContainerArea;
            var currentArea = GetChildArea(containerArea, source);
            var newArea = CreateArea(destination);

            if (containerArea != null && currentArea != null)
            {
                containerArea.ReplaceChild(currentArea, WrapArea(containerArea, currentArea, newArea));
                Expression.AreaMappings.Remove(source);
                Expression.AreaMappings[destination] = newArea;
            }
        }

        private Area WrapArea(ContainerArea parent, int oldChildIndex, Area newChild)
        {
            if (parent.RequiresBracket(oldChildIndex, newChild))
            {
                var grouping = Builder.CreateBracket();
                grouping.Contents = newChild;

                return grouping;
            }
            else
            {
                return newChild;
            }
        }

        private Area WrapArea(ContainerArea parent, Area oldChild, Area newChild)
        {
            var indexToInsert = parent.Areas.IndexOf(oldChild);
            return WrapArea(parent, indexToInsert, newChild);

        }

        /// <summary>
        /// Replaces the token at the specifed index with other.
        /// </summary>
        /// <param name="container">The container token.</param>
        /// <param name="index">The index.</param>
        /// <param name="destination">The token to be replaced with.</param>
        public void Replace(IContainerToken container, int index, IMathToken destination)
        {
            var containerArea = GetParentArea(container) as ContainerArea;
            var newArea = CreateArea(destination);

            if (containerArea != null && containerArea.Areas.Count > index)
            {
                var sourceArea = containerArea.Areas[index];
                IMathToken key = null;
                foreach (var pair in Expression.AreaMappings.Where(pair => pair.Value == sourceArea))
                {
                    key = pair.Key;
                }

                if (key != null) Expression.AreaMappings.Remove(key);
                containerArea.ReplaceChildAtIndex(index, WrapArea(containerArea, index, newArea));
                Expression.AreaMappings[destination] = newArea;
            }
        }

        /// <summary>
        /// Adds the specified symbol token to the end of literal area collection.
        /// </summary>
        /// <param name="container">The container token.</param>
        /// <param name="token">Adds the specified symbol token to the end of literal area collection.</param>
        public void AddSymbol(ITextToken container, IMathToken token)
        {            
            Debug.Assert(container != null, "container == null");
            Debug.Assert(token != null, "token == null");
            
            var parentArea = GetParentArea(container);

            if (parentArea is LiteralArea)
            {
                var literal = parentArea as LiteralArea;
                literal.Text += (token as SymbolToken).Char;
            }
        }

        /// <summary>
        /// Adds the specified range of tokens symbol token to the end of literal area collection.
        /// </summary>
        /// <param name="container">The container token.</param>
        /// <param name="tokens">The tokens to add.</param>
        public void AddSymbols(ITextToken container, IEnumerable<ISymbolToken> tokens)
        {
            var parentArea = GetParentArea(container);

            if (parentArea is LiteralArea)
            {
                var literal = parentArea as LiteralArea;
                literal.Text += tokens.Select(t => t.Char).Aggregate(string.Empty, (s, c) => s + c);
            }
        }

        /// <summary>
        /// Inserts the symbol token to the speciic index in literal area collection.
        /// </summary>
        /// <param name="container">The container token.</param>
        /// <param name="index">The index.</param>
        /// <param name="token">The token to insert.</param>
        public void InsertSymbol(ITextToken container, int index, IMathToken token)
        {
            Debug.Assert(container != null, "container == null");
            Debug.Assert(token != null, "token == null");
            
            var parentArea = GetParentArea(container);

            if (parentArea is LiteralArea)
            {
                var literal = parentArea as LiteralArea;
                literal.Text = string.Format("{0}{1}{2}", literal.Text.Substring(0, index), (token as SymbolToken).Char, literal.Text.Substring(index));
            }
        }

        /// <summary>
        /// Removes the symbol token from the literal area collection.
        /// </summary>
        /// <param name="container">The container token.</param>
        /// <param name="token">The token to remove.</param>
        public void RemoveSymbol(ITextToken container, IMathToken token)
        {
            Debug.Assert(container != null, "container == null");
            Debug.Assert(token != null, "token == null");
            
            var parentArea = GetParentArea(container);
            var index = token.IndexOfThis;

            if (parentArea is LiteralArea)
            {
                var literal = parentArea as LiteralArea;
                literal.Text = string.Format("{0}{1}", literal.Text.Substring(0, index), literal.Text.Substring(index + 1));
            }
        }

        /// <summary>
        /// Sets the foreground of the specified token.
        /// </summary>
        /// <param name="token">The token to set color.</param>
        /// <param name="brush">The brush.</param>
        public void SetColor(IMathToken token, Brush brush)
        {
            Debug.Assert(token != null, "token == null");
            
            var parentArea = GetParentArea(token);
            if (parentArea != null)
            {
                if (parentArea is IndexArea)
                {
                    var element = parentArea.Content as IndexAreaViewC;
                    
                    TextBlock.SetForeground(element.MatrixContainer.Content as DependencyObject, brush);
                }
                else
                {
                    TextBlock.SetForeground(parentArea.Content, brush);
                }
            }
        }

        /// <summary>
        /// Clears the zigzag underlying zigzag.
        /// </summary>
        /// <param name="token">The token to clear underlined.</param>
        public void ClearUnderlineZigzag(IMathToken token)
        {
            var area = GetParentArea(token);
            if (area != null)
            {
                var layer = AdornerLayer.GetAdornerLayer(area.Content);
                if (layer != null)
                {
                    var adorners = layer.GetAdorners(area.Content);
                    if (adorners != null)
                    {
                        foreach (var child in adorners.OfType<UnderlyingZigzagAdorner>())
                        {
                            layer.Remove(child);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the underline zigzag on specifed token.
        /// </summary>
        /// <param name="token">The token to set underlined.</param>
        public void SetUnderlineZigzag(IMathToken token)
        {
            var area = GetParentArea(token);

            if (area != null)
            {
                var layer = AdornerLayer.GetAdornerLayer(area.Content);
                if (layer != null)
                {
                    var adorners = layer.GetAdorners(area.Content);

                    if ((adorners == null) || (adorners.OfType<UnderlyingZigzagAdorner>().Count() == 0))
                    {
                        var adorner = new UnderlyingZigzagAdorner(area.Content);
                        layer.Add(adorner);
                    }

                }
            }
        }

        /// <summary>
        /// Sets the tokens displayed by the editing line in the specified expression.
        /// </summary>
        /// <param name="tokens">The tokens.</param>
        /// <param name="InfixPosition">Whether handles first element or last.</param>
        public void SetEditingLineTokens(IEnumerable<IMathToken> tokens, bool InfixPosition)
        {
            var areas = new List<IArea>();

            if (tokens.Count() == 1 && (tokens.First()) is SymbolToken)
            {
                var token = tokens.First();
                var parent = (token as SymbolToken).Parent;
                var index = token.IndexOfThis;
                if (Expression.AreaMappings.ContainsKey(parent))
                {
                    areas.Add(Expression.AreaMappings[parent]);
                }

                EditingLineArea.SetEditingLinePosition(areas.ToArray(), index + 1);
            }
            else if (tokens.Count() == 1 && (tokens.First()) is TextToken)
            {
                var token = tokens.ElementAt(0);
                var currentArea = GetChildArea(GetParentArea(token.Parent), token);
                var newPosition = (token as TextToken).Tokens.Count;

                if (currentArea != null)
                {
                    areas.Add(currentArea);
                }

                EditingLineArea.SetEditingLinePosition(areas.ToArray(), InfixPosition ? 0 : newPosition == 0 ? 1 : newPosition);
            }
            else
            {
                foreach (var token in tokens)
                {
                    var area = GetChildArea(GetParentArea(token.Parent), token);
                    if (area != null)
                    {
                        areas.Add(area);
                    }
                }

                EditingLineArea.SetEditingLinePosition(areas.ToArray(), InfixPosition ? 0 : 1);
            }
        }

        /// <summary>
        /// Closes the brackets.
        /// </summary>
        /// <param name="bracket">The bracket.</param>
        public void CloseBracket(IBracketToken bracket)
        {
            var area = GetParentArea(bracket) as BracketArea;

            if (area != null)
            {
                area.ShowClosingBracket = bracket.ShowClosingBracket;
            }
        }

        /// <summary>
        /// Gets the visual area at the provided location.
        /// </summary>
        /// <param name="location">The point on the control to interest against.</param>
        /// <param name="index">Out parameter which defines whether selection occurred at the left or the right part of the token.</param>
        /// <returns>The <see cref="IArea"/>.</returns>
        public IArea GetAreaAtLocation(Point location, out int index)
        {
            index = 0;
            var result = VisualTreeHelper.HitTest(((Area)Expression.Areas).Content, location);

            if (result == null)
            {
                return null;
            }

            var hit = result.VisualHit;
            IArea area = null;
            while (hit != null)
            {
                area = Expression.AreaMappings.Values.FirstOrDefault(a => a.Content == hit);
                if (area != null)
                {
                    break;
                }

                hit = VisualTreeHelper.GetParent(hit);
            }

            if (area != null)
            {
                var point = ((Area)Expression.Areas).Content.TranslatePoint(location, area.Content);

                index = point.X > area.Content.DesiredSize.Width / 2 ? 1 : 0;

                if (area is LiteralArea)
                {
                    index = (area as LiteralArea).GetIndexAtPoint(point.X);
                }
            }

            return area;
        }
    }
}
