/*
 * Stores script variables in a chain of scopes, each with its own name-to-value dictionary and an
 * optional parent. Reads and scope searches check the current dictionary first, then recurse into
 * the parent, so an inner name shadows an outer one. Assignment writes into the nearest scope that
 * already has the name, or else into the current scope. ScopeManager creates the parentless root
 * scope.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

using SellaVan.Core.Common;

namespace SellaVan.Core
{
    [Serializable]
    public class Scope
    {
        /// <summary>
        /// F# represents None as null, so the null checks below are how the code detects the root.
        /// </summary>
        internal FSharpOption<Scope> parent;
        internal Dictionary<String, value> variables;

        public Scope(FSharpOption<Scope> parent)
        {
            this.parent = parent;
            variables = new Dictionary<String, value>();
        }

        public Tuple<value, Boolean> TryGetVariable(String name)
        {
            return try_get_variable(name);
        }

        public value GetVariable(String name, Guid startId, Guid endId)
        {
            return get_variable(name, startId, endId);
        }

        public void SetVariable(String name, value value)
        {
            set_variable(name, value);
        }

        public void SetForceVariable(String name, value value)
        {
            set_force_variable(name, value);
        }

        public FSharpOption<Scope> GetParent
        {
            get { return parent; }
        }

        public FSharpOption<Scope> FindScope(String name)
        {
            return find_scope(name);
        }

        /// <summary>
        /// Returns the nearest scope, starting with this one, whose own dictionary holds the name,
        /// or None if no scope in the chain has it.
        /// </summary>
        internal FSharpOption<Scope> find_scope(String name)
        {
            if (variables.ContainsKey(name))
            {
                return FSharpOption<Scope>.Some(this);
            }
            else if (parent != null)
            {
                return parent.Value.FindScope(name);
            }
            else
            {
                return FSharpOption<Scope>.None;
            }
        }

        /// <summary>
        /// A false flag comes with RNone as a placeholder value, so callers must check the flag
        /// rather than the value.
        /// </summary>
        internal Tuple<value, Boolean> try_get_variable(String name)
        {
            if (variables.ContainsKey(name))
            {
                return new Tuple<value, Boolean>(variables[name], true);
            }
            else if (parent != null)
            {
                return parent.Value.TryGetVariable(name);
            }
            else
            {
                return new Tuple<value, Boolean>(value.RNone, false);
            }
        }

        /// <summary>
        /// Turns a failed lookup into UnknownVariable, which carries the two Guids passed in by the
        /// caller.
        /// </summary>
        internal value get_variable(String name, Guid startId, Guid endId)
        {
            Tuple<value, Boolean> lookup = this.try_get_variable(name);
            value result = lookup.Item1;
            Boolean found = lookup.Item2;
            if (!found)
            {
                throw new UnknownVariable(name, startId, endId);
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// For example, if the root holds x and a child sets x, the root's x is overwritten, while
        /// a new name y stays in the child.
        /// </summary>
        internal void set_variable(String name, value value)
        {
            FSharpOption<Scope> scope = this.find_scope(name);
            if (scope != null)
            {
                scope.Value.SetForceVariable(name, value);
            }
            else
            {
                variables[name] = value;
            }
        }

        /// <summary>
        /// An empty name is never stored.
        /// </summary>
        internal void set_force_variable(String name, value value)
        {
            if (!String.Equals(name, ""))
            {
                variables[name] = value;
            }
        }
    }

    [Serializable]
    public partial class ScopeManager
    {
        internal Scope scope;

        public ScopeManager()
        {
            // The root is built with None as its parent, which ends every outward search.
            scope = new Scope(FSharpOption<Scope>.None);
        }
    }
}
