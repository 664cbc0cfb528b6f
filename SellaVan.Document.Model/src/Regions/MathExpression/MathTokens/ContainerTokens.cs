/*
 * Base classes for math tokens that hold an ordered set of child tokens in a Tokens collection
 * owned by the container. Edits come in two layers. Replace, Add, Insert and Remove pass the
 * container and the token to the expression manager. ReplaceChild, ReplaceChildAtIndex, AddChild,
 * RemoveChild and InsertChild change the collection directly after converting the argument with
 * GetToken. RegisterToken and UnregisterToken set and clear a child's Parent, which MathToken's
 * Previous, Next and IndexOfThis read. DynamicContainerToken adds the operations that change the
 * number of children, while ContainerToken itself only replaces in place.
 */
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Document.Model.Regions.MathExpression.MathTokens.Instances;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SellaVan.Document.Model.Regions.MathExpression.MathTokens
{
    /// <summary>
    /// Container token
    /// </summary>
    internal abstract class ContainerToken : MathToken, IContainerToken
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        protected ContainerToken(IExpressionManager manager)
            : base(manager)
        {
            // The collection is given this container as its owner when it is created. The setter
            // is private and this is the only assignment, so the collection instance stays the
            // same for the container's lifetime.
            Tokens = new Tokens(this);
        }

        /// <summary>
        /// Explicit interface member that returns the same collection as ITokens, so callers
        /// holding an IContainerToken see only the interface while code in this assembly keeps the
        /// concrete Tokens type.
        /// </summary>
        ITokens IContainerToken.Tokens { get { return Tokens; } }

        /// <summary>
        /// Child expression container
        /// </summary>
        public Tokens Tokens { get; private set; }

        /// <summary>
        /// Count of children
        /// </summary>
        public int Count { get { return Tokens.Count; } }

        /// <summary>
        /// Replace the source token with the destination one
        /// </summary>
        /// <param name="source">Source token</param>
        /// <param name="destination">Destination token</param>
        public virtual void Replace(IMathToken source, IMathToken destination)
        {
            // Routes the replacement through the expression manager instead of editing Tokens
            // here; derived tokens can override this to change that routing.
            Manager.Replace(this, source, destination);
        }

        public virtual void Replace(int index, IMathToken token)
        {
            Manager.Replace(this, index, token);
        }

        /// <summary>
        /// Sets the child's Parent to this container, which is what the child's Previous, Next and
        /// IndexOfThis read; the token is expected to be a MathToken.
        /// </summary>
        public virtual void RegisterToken(IMathToken token)
        {
            (token as MathToken).Parent = this;
        }

        public virtual void UnregisterToken(IMathToken token)
        {
            // The parent is cleared only when it is this container, so a token that has since been
            // registered with a different container keeps that parent.
            if (token.Parent == this)
            {
                (token as MathToken).Parent = null;
            }
        }

        /// <summary>
        /// Direct replacement with no manager involvement; GetToken throws ArgumentException if the
        /// destination is not a MathToken.
        /// </summary>
        public void ReplaceChildAtIndex(int index, IMathToken destinationToken)
        {
            Tokens[index] = GetToken(destinationToken);
        }

        public void ReplaceChild(IMathToken sourceToken, IMathToken destinationToken)
        {
            // The source's slot is found with IndexOf and the destination is written into it; for
            // children [a, b, c], replacing b with d gives [a, d, c].
            Tokens[Tokens.IndexOf(GetToken(sourceToken))] = GetToken(destinationToken);
        }

        public override string ToString()
        {
            var result = new StringBuilder();
            result.Append(GetType().Name).Append(" ");
            // At most the first ten children are written, so a container with 25 children prints
            // its type name and ten braced entries, each using the child's own ToString.
            for (var i = 0; i < Tokens.Count && i < 10; i++)
            {
                result.Append("{").Append(Tokens[i]).Append("} ");
            }
            return result.ToString();
        }
    }

    /// <summary>
    /// Dynamic container token
    /// </summary>
    internal abstract class DynamicContainerToken : ContainerToken, IDynamicContainerToken
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        protected DynamicContainerToken(IExpressionManager manager)
            : base(manager)
        {
        }
        
        /// <summary>
        /// Directly add a child without any checking
        /// </summary>
        /// <param name="token">IMathToken to add</param>
        public void AddChild(IMathToken token)
        {
            // Appends straight to the collection, whereas Add goes through the manager.
            Tokens.Add(GetToken(token));
        }

        /// <summary>
        /// Directly remove a child without any checking
        /// </summary>
        /// <param name="token">IMathToken to remove</param>
        public void RemoveChild(IMathToken token)
        {
            Tokens.Remove(GetToken(token));
        }

        /// <summary>
        /// Directly insert a child without any checking
        /// </summary>
        /// <param name="index">Index of the token</param>
        /// <param name="token">IMathToken to insert</param>
        public void InsertChild(int index, IMathToken token)
        {
            Tokens.Insert(index, GetToken(token));
        }

        public void Add(IMathToken token)
        {
            // Runs the manager call through the Dispatcher that DispatcherObject captured when
            // this token was created; Invoke is synchronous, so this returns only after the
            // manager's Add has run on that thread.
            Dispatcher.Invoke(new Action(() => Manager.Add(this, token)));
        }

        public void Add(IEnumerable<IMathToken> tokens)
        {
            // Each token goes through the single-token Add, so each makes its own dispatcher call,
            // in the order the sequence yields them.
            foreach (var token in tokens)
            {
                Add(token);
            }
        }

        public void Insert(int index, IMathToken token)
        {
            Manager.Insert(this, index, token);
        }

        public void Remove(IMathToken token)
        {
            Manager.Remove(this, token);
        }

        public void Remove(int index)
        {
            // An index at or past Count is ignored without error; otherwise the token at that
            // index is looked up and removed through the manager by reference.
            if (Tokens.Count > index)
            {
                var token = Tokens[index];
                Manager.Remove(this, token);
            }
        }

        public void Replace(IEnumerable<IMathToken> oldTokens, IEnumerable<IMathToken> newTokens)
        {
            // The insertion point is the position of the first old token, read before any removal,
            // so later old tokens do not change it.
            var index = -1;
            foreach (var token in oldTokens)
            {
                if (index == -1)
                {
                    index = token.IndexOfThis;
                }
                Remove(token);
            }
            foreach (var token in newTokens)
            {
                // New tokens go in at consecutive positions from that point. If the old tokens sat
                // at 2 and 3 and are removed, three new tokens are inserted at 2, 3 and 4, keeping
                // their order.
                Insert(index++, token);
            }
        }
    }
}
