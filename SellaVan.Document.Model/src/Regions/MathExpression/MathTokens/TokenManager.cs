/*
 * Gives callers an interface-level way to edit the token tree. Each method casts the interface it
 * receives to the concrete token class and calls that class's own add, insert, remove or replace
 * member. The constructor creates the editing-line token and a TokenBuilder for the same
 * expression manager, and SetEditingLineTokens refills that editing-line token.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using System.Collections.Generic;
namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
    internal class TokenManager : ITokenManager
    {
        #region Properties
        public IExpressionManager Expression { get; private set; }

        public IEditingLineToken EditingLineToken { get; private set; }

        #endregion
        #region Constructor
        internal TokenManager(IExpressionManager expression)
        {
            Expression = expression;
            EditingLineToken = new EditingLineToken(Expression);
            // Needs Expression to be set already, since the builder hands it to each factory it
            // constructs.
            this.Create = new TokenBuilder(Expression);
        }
        #endregion
        #region Systems Methods
        public TokenBuilder Create { get; set; }

        ITokenBuilder ITokenManager.Create
        {
            get { return this.Create; }
        }

        public void Add(IDynamicContainerToken container, IMathToken token)
        {
            GetContainer(container).AddChild(token);
        }

        public void Add(ITextToken container, ISymbolToken token)
        {
            GetContainer(container).AddSymbol(token);
        }
        public void Insert(IDynamicContainerToken container, int index, IMathToken token)
        {
            GetContainer(container).InsertChild(index, token);
        }

        public void Insert(ITextToken container, int index, IMathToken token)
        {
            GetContainer(container).InsertSymbol(index, token);
        }

        public void Remove(IDynamicContainerToken container, IMathToken token)
        {
            GetContainer(container).RemoveChild(token);
        }

        public void Remove(ITextToken container, IMathToken token)
        {
            GetContainer(container).RemoveSymbol(token);
        }

        public void Replace(IContainerToken container, IMathToken source, IMathToken destination)
        {
            GetContainer(container).ReplaceChild(source, destination);
        }

        public void SetEditingLineTokens(IMathToken initialPosition, IEnumerable<IMathToken> tokens, bool infixPosition)
        {
            // GetToken throws if the stored token is not a MathToken; if it is a MathToken of some
            // other class, the as yields null and the method does nothing.
            EditingLineToken eltoken = GetToken(this.EditingLineToken) as EditingLineToken;
            if (null != eltoken)
            {
                // Old tokens are cleared first, so the line holds only the tokens passed in this
                // call.
                eltoken.Tokens.Clear();
                
                eltoken.InitialPosition = initialPosition;
                foreach (var token in tokens)
                {
                    eltoken.Tokens.Add(token);
                    // InfixPosition is set inside the loop, so with an empty tokens sequence it
                    // keeps its previous value.
                    eltoken.InfixPosition = infixPosition;
                }
            }
        }

        public void CloseBracket(IBracketToken bracket, bool bracketClosed)
        {
            // Sets whether the closing bracket is shown, directly on the concrete bracket token.
            GetContainer(bracket).ShowClosingBracket = bracketClosed;
        }

        #endregion

        #region Private Mehods

        /// <summary>
        /// These helpers use direct casts, so any interface implemented by a class outside this
        /// hierarchy raises InvalidCastException.
        /// </summary>
        private static MathToken GetToken(IMathToken token)
        {
            return (MathToken)token;
        }

        private static ContainerToken GetContainer(IContainerToken container)
        {
            return (ContainerToken)container;
        }

        private static DynamicContainerToken GetContainer(IDynamicContainerToken container)
        {
            return (DynamicContainerToken)container;
        }

        private static Instances.TextToken GetContainer(ITextToken container)
        {
            return (Instances.TextToken)container;
        }

        private static Instances.BracketToken GetContainer(IBracketToken container)
        {
            return (Instances.BracketToken)container;
        }
        #endregion
    }
}
