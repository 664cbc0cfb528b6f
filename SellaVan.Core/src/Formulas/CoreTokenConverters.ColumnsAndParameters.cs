/*
 * These classes are F# function objects that let C# hand curried conversion functions to F# code
 * working on FSharpList<CoreToken>. Each token-level class takes a column, optional-parameters or
 * local-assignment token, casts it to IMathToken and obtains a function of core_type, either by
 * calling th with its stored formulaId or by invoking its stored buildCoreToken. It then wraps
 * that function so the next argument, a core_type and, for th-based chains, a token list, is
 * applied by a later, separate Invoke. Apart from CoreTypeCurryBuilder, which hands its token-list
 * step to ListFunctionInvokerTwo, the wrappers only forward their argument, so the final token
 * list is whatever th or buildCoreToken yields. FormulaTokenClosure holds a TokenProcessor
 * together with the formulaId and buildCoreToken that these classes each take one of.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using SellaVan.Core;
using SellaVan.Core.Common;
using SellaVan.Core.Parser;
using SellaVan.Common;
using SellaVan.Common.Regions.MathExpression.MathTokens;

namespace Formulas
{
    internal static partial class CoreTokenConverters
    {
        /// <summary>
        /// Middle stage of the column chain token -&gt; core_type -&gt; token list -&gt; token
        /// list: applying a core_type runs FirstStage and hands the resulting token-list function
        /// to ListFunctionInvokerTwo, so the list is supplied only when that wrapper is invoked.
        /// </summary>
        [Serializable]
        internal class CoreTypeCurryBuilder : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            /// <summary>
            /// Set by the constructor; in the shown code it is the function th returned for one
            /// column token and formulaId.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> FirstStage;
            internal CoreTypeCurryBuilder(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> firstStage)
            {
                this.FirstStage = firstStage;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                // Only the core_type is applied here; nothing touches a token list until the
                // caller invokes the returned object.
                var next = this.FirstStage.Invoke(coreType);
                return new ListFunctionInvokerTwo(next);
            }
        }
        /// <summary>
        /// Entry point of the three-argument column chain; it keeps only formulaId, and each column
        /// token it receives gets its own CoreTypeCurryBuilder.
        /// </summary>
        [Serializable]
        internal class ColumnTokenMapper : FSharpFunc<IColumnToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            public string formulaId;
            internal ColumnTokenMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(IColumnToken token)
            {
                // The column token is cast to IMathToken before th is called; formulaId is passed
                // through unchanged, so every token handled by one mapper shares the same id.
                var next = th(this.formulaId, (IMathToken)token);
                return new CoreTypeCurryBuilder(next);
            }
        }
        /// <summary>
        /// Holds the core_type step that ColumnStartMapper gets back from buildCoreToken and
        /// returns that step's token list as is, with no further argument.
        /// </summary>
        [Serializable]
        internal class CoreTypeListMapper : FSharpFunc<core_type, FSharpList<CoreToken>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpList<CoreToken>> Selector;
            internal CoreTypeListMapper(FSharpFunc<core_type, FSharpList<CoreToken>> selector)
            {
                this.Selector = selector;
            }
            public override FSharpList<CoreToken> Invoke(core_type coreType)
            {
                return this.Selector.Invoke(coreType);
            }
        }
        /// <summary>
        /// Two-argument column chain token -&gt; core_type -&gt; token list built from
        /// buildCoreToken instead of th and formulaId, so unlike ColumnTokenMapper it takes no
        /// trailing token list.
        /// </summary>
        [Serializable]
        internal class ColumnStartMapper : FSharpFunc<IColumnToken, FSharpFunc<core_type, FSharpList<CoreToken>>>
        {
            /// <summary>
            /// Shared function that turns any IMathToken into a core_type-to-token-list function;
            /// the three column mappers and OptionalParametersEndMapper all take this same type.
            /// </summary>
            public FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken;
            internal ColumnStartMapper(FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }
            public override FSharpFunc<core_type, FSharpList<CoreToken>> Invoke(IColumnToken token)
            {
                // Applying the token runs buildCoreToken's first step at once; its core_type step
                // is deferred until the returned CoreTypeListMapper is invoked.
                var next = this.buildCoreToken.Invoke((IMathToken)token);
                return new CoreTypeListMapper(next);
            }
        }
        /// <summary>
        /// Same forwarding as CoreTypeListMapper; it is the wrapper ColumnCommaMapper returns.
        /// </summary>
        [Serializable]
        internal class CoreTypeListForwarder : FSharpFunc<core_type, FSharpList<CoreToken>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpList<CoreToken>> Source;
            internal CoreTypeListForwarder(FSharpFunc<core_type, FSharpList<CoreToken>> source)
            {
                this.Source = source;
            }
            public override FSharpList<CoreToken> Invoke(core_type coreType)
            {
                return this.Source.Invoke(coreType);
            }
        }
        /// <summary>
        /// Same shape as ColumnStartMapper; in the shown code the only difference is the wrapper
        /// type returned.
        /// </summary>
        [Serializable]
        internal class ColumnCommaMapper : FSharpFunc<IColumnToken, FSharpFunc<core_type, FSharpList<CoreToken>>>
        {
            public FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken;
            internal ColumnCommaMapper(FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }
            public override FSharpFunc<core_type, FSharpList<CoreToken>> Invoke(IColumnToken token)
            {
                // As in the other buildCoreToken mappers, the token is cast to IMathToken before
                // it is passed on.
                var next = this.buildCoreToken.Invoke((IMathToken)token);
                return new CoreTypeListForwarder(next);
            }
        }
        /// <summary>
        /// Forwards a core_type to Source and returns its result; it is the wrapper ColumnEndMapper
        /// returns.
        /// </summary>
        [Serializable]
        internal class CoreTypeListUnwrapper : FSharpFunc<core_type, FSharpList<CoreToken>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpList<CoreToken>> Source;
            internal CoreTypeListUnwrapper(FSharpFunc<core_type, FSharpList<CoreToken>> source)
            {
                this.Source = source;
            }
            public override FSharpList<CoreToken> Invoke(core_type coreType)
            {
                return this.Source.Invoke(coreType);
            }
        }
        /// <summary>
        /// Third buildCoreToken-based column mapper, matching ColumnStartMapper and
        /// ColumnCommaMapper except that it wraps the result in CoreTypeListUnwrapper.
        /// </summary>
        [Serializable]
        internal class ColumnEndMapper : FSharpFunc<IColumnToken, FSharpFunc<core_type, FSharpList<CoreToken>>>
        {
            public FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken;
            internal ColumnEndMapper(FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }
            public override FSharpFunc<core_type, FSharpList<CoreToken>> Invoke(IColumnToken token)
            {
                var next = this.buildCoreToken.Invoke((IMathToken)token);
                return new CoreTypeListUnwrapper(next);
            }
        }
        /// <summary>
        /// Last step of the optional-parameters chain: the incoming token list is passed to Second
        /// and its result returned without change.
        /// </summary>
        [Serializable]
        internal class TokenListForwarder2 : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Second;
            internal TokenListForwarder2(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> second)
            {
                this.Second = second;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> tokens)
            {
                return this.Second.Invoke(tokens);
            }
        }
        /// <summary>
        /// Middle stage of the optional-parameters chain: applies First to the core_type and wraps
        /// the token-list step in TokenListForwarder2.
        /// </summary>
        [Serializable]
        internal class CoreTypeTokenListCurryBuilder : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> First;
            internal CoreTypeTokenListCurryBuilder(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> first)
            {
                this.First = first;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                var next = this.First.Invoke(coreType);
                return new TokenListForwarder2(next);
            }
        }
        /// <summary>
        /// Three-argument chain for optional-parameters tokens, built like ColumnTokenMapper around
        /// th and formulaId but with its own wrapper classes.
        /// </summary>
        [Serializable]
        internal class OptionalParametersFormulaBuilder : FSharpFunc<IOptionalParametersToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            public string formulaId;
            internal OptionalParametersFormulaBuilder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(IOptionalParametersToken token)
            {
                // th receives the same formulaId for every token this builder handles; the cast
                // lets th take an optional-parameters token as a general math token.
                var next = th(this.formulaId, (IMathToken)token);
                return new CoreTypeTokenListCurryBuilder(next);
            }
        }
        /// <summary>
        /// Forwards a core_type to Source; returned by OptionalParametersEndMapper.
        /// </summary>
        [Serializable]
        internal class CoreTypeListOptionalUnwrapper : FSharpFunc<core_type, FSharpList<CoreToken>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpList<CoreToken>> Source;
            internal CoreTypeListOptionalUnwrapper(FSharpFunc<core_type, FSharpList<CoreToken>> source)
            {
                this.Source = source;
            }
            public override FSharpList<CoreToken> Invoke(core_type coreType)
            {
                return this.Source.Invoke(coreType);
            }
        }
        /// <summary>
        /// Two-argument optional-parameters variant built on buildCoreToken, mirroring
        /// ColumnEndMapper for the other token interface.
        /// </summary>
        [Serializable]
        internal class OptionalParametersEndMapper : FSharpFunc<IOptionalParametersToken, FSharpFunc<core_type, FSharpList<CoreToken>>>
        {
            public FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken;
            internal OptionalParametersEndMapper(FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }
            public override FSharpFunc<core_type, FSharpList<CoreToken>> Invoke(IOptionalParametersToken token)
            {
                var next = this.buildCoreToken.Invoke((IMathToken)token);
                return new CoreTypeListOptionalUnwrapper(next);
            }
        }
        /// <summary>
        /// Last step of the local-assignment chain; forwards the token list to Second.
        /// </summary>
        [Serializable]
        internal class TokenListPassThrough : FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Second;
            internal TokenListPassThrough(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> second)
            {
                this.Second = second;
            }
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> tokens)
            {
                return this.Second.Invoke(tokens);
            }
        }
        /// <summary>
        /// Middle stage of the local-assignment chain; applies First to the core_type and wraps the
        /// token-list step in TokenListPassThrough.
        /// </summary>
        [Serializable]
        internal class CoreTypeTokenListPassThrough : FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> First;
            internal CoreTypeTokenListPassThrough(FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> first)
            {
                this.First = first;
            }
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                var next = this.First.Invoke(coreType);
                return new TokenListPassThrough(next);
            }
        }
        /// <summary>
        /// Three-argument chain for local-assignment tokens, with the same th and formulaId pattern
        /// as the column and optional-parameters builders.
        /// </summary>
        [Serializable]
        internal class LocalAssignmentFormulaBuilder : FSharpFunc<ILocalAssignmentToken, FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>>>
        {
            public string formulaId;
            internal LocalAssignmentFormulaBuilder(string formulaId)
            {
                this.formulaId = formulaId;
            }
            public override FSharpFunc<core_type, FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>>> Invoke(ILocalAssignmentToken token)
            {
                // The local-assignment token is cast to IMathToken so th can be called with it,
                // exactly as in the other th-based builders.
                var next = th(this.formulaId, (IMathToken)token);
                return new CoreTypeTokenListPassThrough(next);
            }
        }
        [Serializable]
        internal partial class FormulaTokenClosure : OptimizedClosures.FSharpFunc<FSharpList<CoreToken>, IMathToken, FSharpList<CoreToken>>
        {
            /// <summary>
            /// The TokenProcessor this closure was created with; a function taking a token list and
            /// an IMathToken in one call can reach the processor through it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public TokenProcessor @this;
            /// <summary>
            /// Formula id the closure carries, the same kind of value the th-based builders take in
            /// their constructors.
            /// </summary>
            public string formulaId;
            /// <summary>
            /// Same function type the buildCoreToken mappers are constructed with, kept here beside
            /// the processor and formula id.
            /// </summary>
            public FSharpFunc<IMathToken, FSharpFunc<core_type, FSharpList<CoreToken>>> buildCoreToken;
        }
    }
}
