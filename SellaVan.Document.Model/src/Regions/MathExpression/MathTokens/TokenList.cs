using System;
using System.Collections;
using System.Collections.Generic;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using System.Linq;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
	/// <summary>
	/// Class represents a list of tokens. SellaVan.Document.Model contains two lists. 
    /// One that can contain any type of token --MathTokens.Tokens 
    /// and one that can contain just symbol tokens--MathTokens.Instances.Symbols.
	/// </summary>
    /// <typeparam name="T">Specific type of Token that can be stored in this list.</typeparam>
    internal class TokenList<T> : ICloneable, ITokens where T : class, IMathToken
	{
		/// <summary>
		/// The ContainerToken this list belongs to.
		/// </summary>
		public ContainerToken Parent { get; private set; }

		/// <summary>
		/// The internal List<> of Tokens.
		/// </summary>
        protected List<T> tokens = new List<T>();

		/// <summary>
        /// Constructor.
		/// </summary>
		/// <param name="parent">The parent</param>
        public TokenList(ContainerToken parent)
		{
			this.Parent = parent;
		}

		/// <summary>
		/// Gets or sets the specified Token.
		/// </summary>
		/// <param name="index">Index of the token in the list.</param>
		/// <returns>The requested Token.</returns>
        public T this[int index]
		{
			get
			{
				if (tokens.Count <= index || index < 0)
				{
					return null;
				}

				return tokens[index];
			}
			set
			{
				tokens[index] = value;
				this.RegisterToken(value);
			}
		}

        IMathToken ITokens.this[int index]
        {
            get
            {
                return this[index];
            }
        }

        public int Count
        {
            get { return tokens.Count; }
        }

        public void Add(T token)
        {
            tokens.Add(token);
            this.RegisterToken(token);
        }

        public void AddRange(IEnumerable<T> collection)
        {
            foreach (T item in collection)
            {
                this.Add(item);
            }
        }

        public void Clear()
        {
            foreach (T token in tokens)
            {
                this.UnregisterToken(token);
            }
            tokens.Clear();
        }

        public void Remove(T token)
        {
            tokens.Remove(token);
            this.UnregisterToken(token);
        }

		/// <summary>
		/// Remove token at a specified index from the list.
		/// </summary>
		/// <param name="index">Index of the token to remove</param>
        public void RemoveAt(int index)
		{
			Remove(tokens[index]);
		}

		/// <summary>
		/// Inserts a token at a specified index into the list.
		/// </summary>
		/// <param name="index">Index at which to insert the token</param>
		/// <param name="token">Token to insert</param>
        public void Insert(int index, T token)
        {
            tokens.Insert(index, token);
            this.RegisterToken(token);
        }

        public int IndexOf(T token)
        {
            return tokens.IndexOf(token);
        }

        public T Previous(T token)
		{
			return this[IndexOf(token) - 1];
		}
        IMathToken ITokens.Previous(IMathToken token)
        {
            return Previous(token as T);
        }

        public T Next(T token)
		{
			int index = IndexOf(token);
			return index < 0 ? null : this[index + 1];
		}
        IMathToken ITokens.Next(IMathToken token)
        {
            return Next(token as T);
        }

        public T First
        {
            get { return this[0]; }
        }
        IMathToken ITokens.First
        {
            get { return First; }
        }
        public T Last
        {
            get { return this[Count - 1]; }
        }
        IMathToken ITokens.Last
        {
            get { return Last; }
        }

        private void RegisterToken(T token)
        {
            if (this.Parent != null)
            {
                this.Parent.RegisterToken(token);
            }
        }

        private void UnregisterToken(T token)
        {
            if (this.Parent != null)
            {
                this.Parent.UnregisterToken(token);
            }
        }

        #region IClonable Members

        public object Clone()
        {
            TokenList<T> clone = this.MemberwiseClone() as TokenList<T>;

            clone.tokens = new List<T>(this.tokens);

            return clone;
        }

        #endregion

        #region IEnumerable<IMathToken> Members

        public IEnumerator<IMathToken> GetEnumerator()
        {
            return tokens.Cast<IMathToken>().GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
