/*
 * Curried function objects that turn nth-root, equal-to, less-than and greater-than math tokens
 * into functions over a core_type and a CoreToken list. Each formula binder upcasts its token to
 * IMathToken and passes it, with its stored formula id, to CoreTokenConverters.convertAddToken.
 * Each nth-root mapper passes the token to a supplied buildCoreToken function instead. The
 * function that comes back is wrapped in a thin object, and that object wraps the next stage in
 * turn, so every later Invoke only forwards its argument. Arguments must be supplied in order: the
 * token, then the core_type, then the list where there is one.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using SellaVan.Core.Common;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace Formulas
{
    internal static partial class CoreTokenConverters
    {
        /// <summary>
        /// Second stage of the nth-root chain. Given a core_type, it applies the stored function
        /// and returns its list-to-list result wrapped in a ListPassthroughFunc, so the list can be
        /// supplied later.
        /// </summary>
        [Serializable]
        internal class CoreTypeListFuncBinder : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            /// <summary>
            /// The function this object was built with; FormulaNthRootBinder passes the result of
            /// convertAddToken. The debugger attribute hides it from watch windows.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> binder;
            internal CoreTypeListFuncBinder(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> binder)
            {
                this.binder = binder;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type arg10)
            {
                // The core_type is applied here, so work that depends on it runs now and not when
                // the list arrives.
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> clo2 = this.binder.Invoke(arg10);
                return new ListPassthroughFunc(clo2);
            }
        }
        /// <summary>
        /// Final stage of the nth-root chain. It holds a list-to-list function and forwards each
        /// list to it unchanged, so the output list is exactly what the wrapped function returns.
        /// </summary>
        [Serializable]
        internal class ListPassthroughFunc : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc;
            internal ListPassthroughFunc(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> arg20)
            {
                return this.innerFunc.Invoke(arg20);
            }
        }
        /// <summary>
        /// Entry point for nth-root tokens in a formula. It fixes the formula id at construction
        /// and, for each token, builds the three-stage chain token, core_type, list, returning a
        /// list of CoreToken.
        /// </summary>
        [Serializable]
        internal class FormulaNthRootBinder : FSharpFunc<INthRootToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            /// <summary>
            /// Identifier handed to convertAddToken on every Invoke, so one binder instance serves
            /// every nth-root token of the same formula.
            /// </summary>
            public string formulaId;
            internal FormulaNthRootBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(INthRootToken arg00)
            {
                // The upcast lets convertAddToken take any math token; it runs once per token,
                // before any core_type or list is seen, and its curried result is wrapped for the
                // next stage.
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> clo1 = CoreTokenConverters.convertAddToken(this.formulaId, (IMathToken)arg00);
                return new CoreTypeListFuncBinder(clo1);
            }
        }
        /// <summary>
        /// Second and last stage of the start mapper: forwards a core_type to the function produced
        /// for one nth-root token and returns its CoreToken list.
        /// </summary>
        [Serializable]
        internal class CoreTypeListFunc : FSharpFunc<core_type, FSharpList<CoreToken>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpList<CoreToken>> innerFunc;
            internal CoreTypeListFunc(FSharpFunc<core_type, FSharpList<CoreToken>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpList<CoreToken> Invoke(core_type arg10)
            {
                return this.innerFunc.Invoke(arg10);
            }
        }
        /// <summary>
        /// Maps an nth-root token to a function from core_type to a CoreToken list using the
        /// supplied buildCoreToken. Unlike the formula binders it needs no formula id and takes no
        /// trailing list.
        /// </summary>
        [Serializable]
        internal class NthRootStartMapper : FSharpFunc<INthRootToken, FSharpFunc<core_type, FSharpList<CoreToken>>>
        {
            /// <summary>
            /// Curried builder shared by every token this mapper handles; it is applied first to
            /// the token and then, through CoreTypeListFunc, to the core_type.
            /// </summary>
            public FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken;
            internal NthRootStartMapper(FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }
            public override FSharpFunc<core_type, FSharpList<CoreToken>> Invoke(INthRootToken arg00)
            {
                // Applying the builder to the token gives a core_type function; wrapping it keeps
                // the two-step call shape that callers of this mapper expect.
                FSharpFunc<core_type, FSharpList<CoreToken>> clo1 = this.buildCoreToken.Invoke((IMathToken)arg00);
                return new CoreTypeListFunc(clo1);
            }
        }
        /// <summary>
        /// Delegating wrapper used by NthRootCommaMapper. Invoke passes the core_type straight to
        /// the stored function and returns its list.
        /// </summary>
        [Serializable]
        internal class CoreTypeListInvoker : FSharpFunc<core_type, FSharpList<CoreToken>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpList<CoreToken>> innerFunc;
            internal CoreTypeListInvoker(FSharpFunc<core_type, FSharpList<CoreToken>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpList<CoreToken> Invoke(core_type arg10)
            {
                return this.innerFunc.Invoke(arg10);
            }
        }
        /// <summary>
        /// Same shape as NthRootStartMapper: it applies its own buildCoreToken to the token and
        /// defers the core_type, with the result wrapped in CoreTypeListInvoker.
        /// </summary>
        [Serializable]
        internal class NthRootCommaMapper : FSharpFunc<INthRootToken, FSharpFunc<core_type, FSharpList<CoreToken>>>
        {
            /// <summary>
            /// Builder for this mapper, set once in the constructor.
            /// </summary>
            public FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken;
            internal NthRootCommaMapper(FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }
            public override FSharpFunc<core_type, FSharpList<CoreToken>> Invoke(INthRootToken arg00)
            {
                // Any exception thrown by the builder for this token surfaces here, before a
                // core_type is supplied.
                FSharpFunc<core_type, FSharpList<CoreToken>> clo1 = this.buildCoreToken.Invoke((IMathToken)arg00);
                return new CoreTypeListInvoker(clo1);
            }
        }
        /// <summary>
        /// Delegating wrapper returned by NthRootEndMapper; applying it to a core_type yields the
        /// builder's list for that token.
        /// </summary>
        [Serializable]
        internal class CoreTypeListProvider : FSharpFunc<core_type, FSharpList<CoreToken>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpList<CoreToken>> innerFunc;
            internal CoreTypeListProvider(FSharpFunc<core_type, FSharpList<CoreToken>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpList<CoreToken> Invoke(core_type arg10)
            {
                return this.innerFunc.Invoke(arg10);
            }
        }
        /// <summary>
        /// Third nth-root mapper with the same two-step shape; the token is fixed first and the
        /// core_type is supplied later through CoreTypeListProvider.
        /// </summary>
        [Serializable]
        internal class NthRootEndMapper : FSharpFunc<INthRootToken, FSharpFunc<core_type, FSharpList<CoreToken>>>
        {
            /// <summary>
            /// Builder applied to each token passed to this mapper.
            /// </summary>
            public FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken;
            internal NthRootEndMapper(FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }
            public override FSharpFunc<core_type, FSharpList<CoreToken>> Invoke(INthRootToken arg00)
            {
                FSharpFunc<core_type, FSharpList<CoreToken>> clo1 = this.buildCoreToken.Invoke((IMathToken)arg00);
                return new CoreTypeListProvider(clo1);
            }
        }
        /// <summary>
        /// Final stage of the equal-to chain: hands each incoming CoreToken list to the function
        /// produced for one token and core_type.
        /// </summary>
        [Serializable]
        internal class ListTransformFunc : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc;
            internal ListTransformFunc(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> arg20)
            {
                return this.innerFunc.Invoke(arg20);
            }
        }
        /// <summary>
        /// Second stage of the equal-to chain. Applying a core_type runs the stored function and
        /// wraps its list function in a ListTransformFunc.
        /// </summary>
        [Serializable]
        internal class CoreTypeTransformBinder : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunc;
            internal CoreTypeTransformBinder(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type arg10)
            {
                // The result depends on both the token and the core_type; only the list remains to
                // be given.
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> clo2 = this.innerFunc.Invoke(arg10);
                return new ListTransformFunc(clo2);
            }
        }
        /// <summary>
        /// Entry point for equal-to tokens. It works like FormulaNthRootBinder but accepts
        /// IEqualToToken and wraps the result in CoreTypeTransformBinder.
        /// </summary>
        [Serializable]
        internal class EqualToFormulaBinder : FSharpFunc<IEqualToToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            /// <summary>
            /// Formula id passed with every equal-to token to convertAddToken.
            /// </summary>
            public string formulaId;
            internal EqualToFormulaBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(IEqualToToken arg00)
            {
                // Equal-to tokens go through the same convertAddToken path as the other tokens
                // here; only the wrapper types differ.
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> clo1 = CoreTokenConverters.convertAddToken(this.formulaId, (IMathToken)arg00);
                return new CoreTypeTransformBinder(clo1);
            }
        }
        /// <summary>
        /// Final stage of the less-than chain; it returns whatever the wrapped function produces
        /// for the given list.
        /// </summary>
        [Serializable]
        internal class ListChainFunc : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc;
            internal ListChainFunc(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> arg20)
            {
                return this.innerFunc.Invoke(arg20);
            }
        }
        /// <summary>
        /// Second stage of the less-than chain: it applies the core_type, then wraps the resulting
        /// list function in a ListChainFunc.
        /// </summary>
        [Serializable]
        internal class CoreTypeChainBinder : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunc;
            internal CoreTypeChainBinder(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type arg10)
            {
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> clo2 = this.innerFunc.Invoke(arg10);
                return new ListChainFunc(clo2);
            }
        }
        /// <summary>
        /// Entry point for less-than tokens in a formula, using the same token, core_type, list
        /// sequence as the other formula binders.
        /// </summary>
        [Serializable]
        internal class LessThanFormulaBinder : FSharpFunc<ILessThanToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            /// <summary>
            /// Formula id captured for every less-than token this instance converts.
            /// </summary>
            public string formulaId;
            internal LessThanFormulaBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(ILessThanToken arg00)
            {
                // The upcast to IMathToken lets the less-than token reach convertAddToken.
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> clo1 = CoreTokenConverters.convertAddToken(this.formulaId, (IMathToken)arg00);
                return new CoreTypeChainBinder(clo1);
            }
        }
        /// <summary>
        /// Final stage of the greater-than chain, forwarding the list to the function fixed by the
        /// token and core_type.
        /// </summary>
        [Serializable]
        internal class ListStageFunc : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc;
            internal ListStageFunc(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> arg20)
            {
                return this.innerFunc.Invoke(arg20);
            }
        }
        /// <summary>
        /// Second stage of the greater-than chain; a core_type yields a ListStageFunc for the last
        /// argument.
        /// </summary>
        [Serializable]
        internal class CoreTypeStageBinder : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunc;
            internal CoreTypeStageBinder(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type arg10)
            {
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> clo2 = this.innerFunc.Invoke(arg10);
                return new ListStageFunc(clo2);
            }
        }
        /// <summary>
        /// Entry point for greater-than tokens in a formula; each Invoke converts one token through
        /// convertAddToken with the stored id.
        /// </summary>
        [Serializable]
        internal class GreaterThanFormulaBinder : FSharpFunc<IGreaterThanToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            /// <summary>
            /// Formula id used for every greater-than token converted by this instance.
            /// </summary>
            public string formulaId;
            internal GreaterThanFormulaBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(IGreaterThanToken arg00)
            {
                // The result is wrapped in CoreTypeStageBinder so the core_type and then the list
                // can be applied in turn.
                FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> clo1 = CoreTokenConverters.convertAddToken(this.formulaId, (IMathToken)arg00);
                return new CoreTypeStageBinder(clo1);
            }
        }
        /// <summary>
        /// Forwards a CoreToken list to the stored list function and returns its result.
        /// </summary>
        [Serializable]
        internal class ListRelayFunc : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc;
            internal ListRelayFunc(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> arg20)
            {
                return this.innerFunc.Invoke(arg20);
            }
        }
        /// <summary>
        /// Two-stage adapter of the same form as the other core_type binders: it applies a
        /// core_type and wraps the returned list function in a ListRelayFunc.
        /// </summary>
        [Serializable]
        internal class CoreTypeRelayBinder : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunc;
            internal CoreTypeRelayBinder(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> innerFunc)
            {
                this.innerFunc = innerFunc;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type arg10)
            {
                // The core_type is consumed here, so the returned ListRelayFunc depends only on
                // the list passed to it.
                FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> clo2 = this.innerFunc.Invoke(arg10);
                return new ListRelayFunc(clo2);
            }
        }
    }
}
