/*
 * Root of every math token. Each instance gets a new Guid Id, keeps the expression manager it was
 * created with, holds its own TokenProperties, and may have a Parent container. Previous, Next and
 * IndexOfThis are answered by the parent's Tokens collection, so they give null or -1 until a
 * container has set Parent. Deriving from DispatcherObject ties the token to the thread that
 * created it, and DynamicContainerToken.Add uses that link for its dispatcher call.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using System;
using System.Windows.Threading;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
    /// <summary>
    /// Mathematical Token
    /// </summary>
    internal abstract class MathToken : DispatcherObject, IMathToken
    {
        /// <summary>
        /// Parent token
        /// </summary>
        public ContainerToken Parent { get; set; }

        /// <summary>
        /// Manager
        /// </summary>
        protected IExpressionManager Manager { get; private set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        protected MathToken(IExpressionManager manager)
        {
            // Id is assigned only here and its setter is private, so every constructed token,
            // clones included, gets its own identifier.
            Id = Guid.NewGuid();
            Manager = manager;
            Properties = new TokenProperties();
        }

        /// <summary>
        /// Get the current token
        /// </summary>
        /// <param name="iToken">IMathToken</param>
        /// <returns>MathToken object</returns>
        protected virtual MathToken GetToken(IMathToken iToken)
        {
            // Converts an interface reference back to the concrete MathToken so that only
            // MathToken instances reach a container's collection; null or any other IMathToken
            // implementation throws ArgumentException naming iToken.
            var token = iToken as MathToken;
            if (token == null)
            {
                throw new ArgumentException(@"Invalid token type", "iToken");
            }
            return token;
        }

        public Guid Id { get; private set; }

        /// <summary>
        /// Explicit interface member that exposes the concrete Parent as IContainerToken; the
        /// public setter is what RegisterToken and UnregisterToken write.
        /// </summary>
        IContainerToken IMathToken.Parent { get { return Parent; } }

        public IMathToken Previous
        {
            get
            {
                // A detached token has no neighbours, so null is returned without consulting any
                // collection.
                if (Parent == null)
                {
                    return null;
                }
                return Parent.Tokens.Previous(this);
            }
        }

        public IMathToken Next
        {
            get
            {
                if (Parent == null)
                {
                    return null;
                }
                return Parent.Tokens.Next(this);
            }
        }

        public int IndexOfThis
        {
            get
            {
                // -1 signals a token with no parent; DynamicContainerToken.Replace uses this value
                // as an insertion position.
                if (Parent == null)
                {
                    return -1;
                }
                return Parent.Tokens.IndexOf(this);
            }
        }

        public ITokenProperties Properties { get; private set; }

        public override string ToString()
        {
            // The result is the type name followed by the Id in single quotes; ContainerToken
            // overrides this to list children instead.
            return string.Concat(GetType().Name, " '", Id, "'");
        }
    }
}
