using Microsoft.FSharp.Core;

namespace SellaVan.Core
{
    public partial class ScopeManager
    {
        /// <summary>
        /// Opens an inner scope whose parent is the current one.
        /// </summary>
        internal void add_scope()
        {
            scope = new Scope(FSharpOption<Scope>.Some(scope));
        }

        /// <summary>
        /// Returns to the parent of the current scope; the root stays.
        /// </summary>
        internal void remove_scope()
        {
            if (scope.parent != null)
            {
                scope = scope.parent.Value;
            }
        }

        internal void clear_scope()
        {
            scope = new Scope(FSharpOption<Scope>.None);
        }
    }
}
