/*
 * Holds a run of single-character symbol tokens and turns them back into a string. The constructor
 * splits text into one SymbolToken per character through AddSymbol. AddSymbol, InsertSymbol and
 * RemoveSymbol change the token list directly after GetToken checks the type, while Add, Insert
 * and Remove pass the request to the expression manager together with this token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances
{
    internal sealed class TextToken : ContainerToken, ITextToken
    {
        public TextToken(IExpressionManager manager, string text)
            :base(manager)
        {
            // For "ab" this adds two symbol tokens, 'a' then 'b', in string order; an empty string
            // leaves the list empty.
            foreach (char c in text)
                AddSymbol(new SymbolToken(manager, c));
        }

        public TextToken(IExpressionManager manager)
            : this(manager, string.Empty)
        { }

        public void AddSymbol(SellaVan.Common.Regions.MathExpression.MathTokens.ISymbolToken token)
        {
            Tokens.Add(GetToken(token));
        }

        public void RemoveSymbol(SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken token)
        {
            Tokens.Remove(GetToken(token));
        }

        public void InsertSymbol(int index, SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken token)
        {
            Tokens.Insert(index, GetToken(token));
        }

        /// <summary>
        /// Narrows the base conversion so that only symbol tokens reach the list; any other result,
        /// including null, raises ArgumentException before the list is touched.
        /// </summary>
        protected override MathToken GetToken(SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken iToken)
        {
            SymbolToken token = base.GetToken(iToken) as SymbolToken;

            if (token == null)
                throw new ArgumentException("Invalid token type", "iToken");

            return token;
        }

        public string GetText()
        {
            StringBuilder sb = new StringBuilder();

            // The cast in this loop depends on every list item being a SymbolToken, which the
            // symbol methods ensure through GetToken.
            foreach (SymbolToken t in Tokens)
                sb.Append(t.Char);

            return sb.ToString();
        }

        #region ITextToken implementation

        /// <summary>
        /// Добавить символ в конец.
        /// </summary>
        /// <param name="token">Символ для добавления.</param>
        public void Add(ISymbolToken token)
        {
            Manager.Add(this, token);
        }

        /// <summary>
        /// Вставить символ по указанному индексу.
        /// </summary>
        /// <param name="index">Индекс.</param>
        /// <param name="token">Символ для добавления.</param>
        public void Insert(int index, ISymbolToken token)
        {
            Manager.Insert(this, index, token);
        }

        /// <summary>
        /// Удалить символ.
        /// </summary>
        /// <param name="token">Удаляемый символ.</param>
        public void Remove(ISymbolToken token)
        {
            Manager.Remove(this, token);
        }
        #endregion

        public override string ToString()
        {
            // Gives the class name and the quoted text, for example TextToken 'ab'.
            return GetType().Name + " '" + GetText() + "'";
        }
    }
}
