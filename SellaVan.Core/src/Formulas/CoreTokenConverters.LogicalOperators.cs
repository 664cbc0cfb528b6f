/*
 * Turns the comparison and logical-operator tokens (<=, >=, not-equal, not, and, or, xor) into
 * curried F# functions that take a token, then a core_type, then a CoreToken list, and return a
 * new CoreToken list. Each binder stores a formulaId and, when invoked with its token, passes both
 * to th. It then wraps the result in a core_type-level closure, and that closure wraps each
 * function it produces in a list-level closure. Arguments must be supplied in that order: token,
 * core_type, list. Every wrapper only forwards to the function it holds, so the final list equals
 * th(formulaId, token).Invoke(type).Invoke(list).
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using SellaVan.Common;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Core.Common;
using SellaVan.Core.Parser;

namespace Formulas
{
    static partial class CoreTokenConverters
    {
        /// <summary>
        /// Binder for less-than-or-equal tokens; unlike the other binders here, it hands th's
        /// result to CoreTypeRelayBinder rather than to one of the CoreTypeClosure classes in this
        /// file.
        /// </summary>
        [Serializable]
        internal class LessThanOrEqualBinder : FSharpFunc<ILessThanOrEqualToToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            /// <summary>
            /// Read on every Invoke, not copied into the result, so reassigning this public field
            /// changes the id passed to th by later calls.
            /// </summary>
            public string formulaId;
            internal LessThanOrEqualBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            /// <summary>
            /// First stage of the curried chain: nothing is converted yet, only a function waiting
            /// for the core_type is returned.
            /// </summary>
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(ILessThanOrEqualToToken token)
            {
                // th is called again on each Invoke; no result is cached, so two calls with the
                // same token give two separate function objects.
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> recRes = CoreTokenConverters.th(formulaId, token);
                // The relay binder receives th's result as is; its behaviour decides what the
                // core_type and list stages do for this operator.
                return new CoreTokenConverters.CoreTypeRelayBinder(recRes);
            }
        }

        /// <summary>
        /// List-level wrapper made by CoreTypeClosureA; it adds no logic and returns exactly what
        /// the held function returns for the same list.
        /// </summary>
        [Serializable]
        internal class ListClosureA : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            /// <summary>
            /// Hidden from debugger variable windows by DebuggerBrowsableState.Never; stepping into
            /// Invoke is the way to reach the real function.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction;
            internal ListClosureA(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            /// <summary>
            /// If innerFunction was stored as null, the failure shows up here as a
            /// NullReferenceException, not when the wrapper was built.
            /// </summary>
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> tokens)
            {
                return this.innerFunction.Invoke(tokens);
            }
        }

        /// <summary>
        /// Second-stage wrapper for greater-than-or-equal: it turns a core_type into a list
        /// transformer by asking the held function, then wrapping the answer.
        /// </summary>
        [Serializable]
        internal class CoreTypeClosureA : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            /// <summary>
            /// Holds the function th returned for one greater-than-or-equal token and formulaId.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction;
            internal CoreTypeClosureA(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                // The core_type goes straight through; this wrapper neither checks nor changes it.
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> recRes = this.innerFunction.Invoke(coreType);
                // A new ListClosureA is allocated per core_type, so the list stage keeps the
                // function chosen for that type.
                return new CoreTokenConverters.ListClosureA(recRes);
            }

        }

        /// <summary>
        /// Binder for greater-than-or-equal tokens; same three-stage pattern, using the A closures.
        /// </summary>
        [Serializable]
        internal class GreaterThanOrEqualBinder : FSharpFunc<IGreaterThanOrEqualToToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            public string formulaId;
            internal GreaterThanOrEqualBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            /// <summary>
            /// Example: for formulaId "f1" and token t, Invoke(t) gives CoreTypeClosureA(th("f1",
            /// t)); calling that with a type c gives ListClosureA(th("f1", t).Invoke(c)).
            /// </summary>
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(IGreaterThanOrEqualToToken token)
            {
                // The token is passed as IGreaterThanOrEqualToToken, so th must accept this
                // interface type.
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> recRes = CoreTokenConverters.th(formulaId, token);
                // Pairs with ListClosureA through CoreTypeClosureA; changing one wrapper class
                // here means the other stage's wrapper must still match the type chain.
                return new CoreTokenConverters.CoreTypeClosureA(recRes);
            }
        }

        /// <summary>
        /// List-level wrapper for the not-equal chain; returns the held function's output for the
        /// given list unchanged.
        /// </summary>
        [Serializable]
        internal class ListClosureB : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction;
            internal ListClosureB(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> tokens)
            {
                return this.innerFunction.Invoke(tokens);
            }
        }

        /// <summary>
        /// Core_type-level wrapper for the not-equal chain, built only by NotEqualBinder.
        /// </summary>
        [Serializable]
        internal class CoreTypeClosureB : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction;
            internal CoreTypeClosureB(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                // The result of the held function is not inspected; whatever it returns, including
                // null, is wrapped.
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> recRes = this.innerFunction.Invoke(coreType);
                return new CoreTokenConverters.ListClosureB(recRes);
            }

        }

        /// <summary>
        /// Binder for not-equal tokens, capturing formulaId at construction and using the B
        /// closures.
        /// </summary>
        [Serializable]
        internal class NotEqualBinder : FSharpFunc<INotEqualToToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            public string formulaId;
            internal NotEqualBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            /// <summary>
            /// Invoking this twice with different tokens yields independent chains; nothing is
            /// shared between them besides formulaId.
            /// </summary>
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(INotEqualToToken token)
            {
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> recRes = CoreTokenConverters.th(formulaId, token);
                // CoreTypeClosureB wraps th's result, and its own Invoke later wraps each list
                // function in ListClosureB.
                return new CoreTokenConverters.CoreTypeClosureB(recRes);
            }
        }

        /// <summary>
        /// List-level wrapper for the logical-not chain; a pure pass-through of the token list.
        /// </summary>
        [Serializable]
        internal class ListClosureC : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction;
            internal ListClosureC(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> tokens)
            {
                return this.innerFunction.Invoke(tokens);
            }
        }

        /// <summary>
        /// Core_type-level wrapper for the logical-not chain, built only by NotBinder.
        /// </summary>
        [Serializable]
        internal class CoreTypeClosureC : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction;
            internal CoreTypeClosureC(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                // Forwards the core_type, then stores the returned function in a fresh
                // ListClosureC.
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> recRes = this.innerFunction.Invoke(coreType);
                return new CoreTokenConverters.ListClosureC(recRes);
            }

        }

        /// <summary>
        /// Binder for logical-not tokens, which follow the same token, core_type, list order as the
        /// binary operators.
        /// </summary>
        [Serializable]
        internal class NotBinder : FSharpFunc<INotToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            public string formulaId;
            internal NotBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(INotToken token)
            {
                // Same call as the other binders; only the static type of token differs, which
                // selects the th overload for INotToken.
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> recRes = CoreTokenConverters.th(formulaId, token);
                // The C wrappers keep this chain separate from the others, though each set of
                // wrappers forwards in the same way.
                return new CoreTokenConverters.CoreTypeClosureC(recRes);
            }
        }

        /// <summary>
        /// List-level wrapper for the logical-and chain; it returns the inner function's list for
        /// the input list.
        /// </summary>
        [Serializable]
        internal class ListClosureD : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction;
            internal ListClosureD(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> tokens)
            {
                return this.innerFunction.Invoke(tokens);
            }
        }

        /// <summary>
        /// Core_type-level wrapper for the logical-and chain, built only by AndBinder.
        /// </summary>
        [Serializable]
        internal class CoreTypeClosureD : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction;
            internal CoreTypeClosureD(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                // Each core_type yields its own ListClosureD, so one binder result can be reused
                // for several types.
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> recRes = this.innerFunction.Invoke(coreType);
                return new CoreTokenConverters.ListClosureD(recRes);
            }

        }

        /// <summary>
        /// Binder for logical-and tokens, using the D closures.
        /// </summary>
        [Serializable]
        internal class AndBinder : FSharpFunc<IAndToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            public string formulaId;
            internal AndBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            /// <summary>
            /// Example: new AndBinder("f2").Invoke(a).Invoke(c).Invoke(list) returns th("f2",
            /// a).Invoke(c).Invoke(list).
            /// </summary>
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(IAndToken token)
            {
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> recRes = CoreTokenConverters.th(formulaId, token);
                // th's result goes into CoreTypeClosureD, which later produces ListClosureD
                // instances.
                return new CoreTokenConverters.CoreTypeClosureD(recRes);
            }

        }

        /// <summary>
        /// List-level wrapper for the logical-or chain; forwards the list and returns the result.
        /// </summary>
        [Serializable]
        internal class ListClosureE : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction;
            internal ListClosureE(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> tokens)
            {
                return this.innerFunction.Invoke(tokens);
            }
        }

        /// <summary>
        /// Core_type-level wrapper for the logical-or chain, built only by OrBinder.
        /// </summary>
        [Serializable]
        internal class CoreTypeClosureE : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction;
            internal CoreTypeClosureE(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                // As with the other core_type wrappers, the inner call happens now, while the list
                // is applied later through ListClosureE.
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> recRes = this.innerFunction.Invoke(coreType);
                return new CoreTokenConverters.ListClosureE(recRes);
            }

        }

        /// <summary>
        /// Binder for logical-or tokens, using the E closures.
        /// </summary>
        [Serializable]
        internal class OrBinder : FSharpFunc<IOrToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            public string formulaId;
            internal OrBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(IOrToken token)
            {
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> recRes = CoreTokenConverters.th(formulaId, token);
                // Wraps th's output for this or-token in CoreTypeClosureE.
                return new CoreTokenConverters.CoreTypeClosureE(recRes);
            }
        }

        /// <summary>
        /// List-level wrapper for the exclusive-or chain; returns the inner function's result for
        /// the same list.
        /// </summary>
        [Serializable]
        internal class ListClosureF : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction;
            internal ListClosureF(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> tokens)
            {
                return this.innerFunction.Invoke(tokens);
            }
        }

        /// <summary>
        /// Core_type-level wrapper for the exclusive-or chain, built only by XorBinder.
        /// </summary>
        [Serializable]
        internal class CoreTypeClosureF : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction;
            internal CoreTypeClosureF(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                // Forwards the core_type, then wraps the returned function in ListClosureF.
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> recRes = this.innerFunction.Invoke(coreType);
                return new CoreTokenConverters.ListClosureF(recRes);
            }

        }

        /// <summary>
        /// Binder for exclusive-or tokens, using the F closures.
        /// </summary>
        [Serializable]
        internal class XorBinder : FSharpFunc<IXorToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            public string formulaId;
            internal XorBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(IXorToken token)
            {
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> recRes = CoreTokenConverters.th(formulaId, token);
                // Wraps th's output for this xor-token in CoreTypeClosureF.
                return new CoreTokenConverters.CoreTypeClosureF(recRes);
            }
        }

        [Serializable]
        internal partial class ListClosureG : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            /// <summary>
            /// Declared here as the list function a ListClosureG holds; the class is partial, so
            /// its constructor and Invoke may be declared elsewhere.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction;
        }
    }
}
