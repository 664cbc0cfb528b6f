using System.Collections.Generic;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
    /// <summary>
    /// Implements the token properties collection.
    /// </summary>
    internal class TokenProperties : ITokenProperties
    {
        private readonly Dictionary<string, object> properties;

        /// <summary>
        /// Initializes a new instance of the <see cref="TokenProperties"/> class.
        /// </summary>
        public TokenProperties()
        {
            this.properties = new Dictionary<string, object>();
        }

        /// <summary>
        /// Gets the value by specifed key.
        /// </summary>
        /// <param name="key">Indexer key.</param>
        /// <returns>Value of the specfied property</returns>
        public object this[string key]
        {
            get
            {
                object value;
                this.properties.TryGetValue(key, out value);
                return value;
            }

            set
            {
                this.properties[key] = value;
            }
        }

        /// <summary>
        /// Copies the properties of this object to the specified destination.
        /// </summary>
        /// <param name="destination">The destination collection.</param>
        public void CopyTo(ITokenProperties destination)
        {
            foreach (var pair in this.properties)
            {
                destination[pair.Key] = pair.Value;
            }
        }
    }
}
