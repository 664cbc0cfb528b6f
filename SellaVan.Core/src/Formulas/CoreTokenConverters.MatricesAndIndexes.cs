/*
 * Wraps curried F# functions in small named function objects that turn matrix, index and
 * linear-container tokens into lists of CoreToken. Each mapper takes a token, casts it to
 * IMathToken and either applies a captured TokenBuilder or calls BuildFormulaToken with a captured
 * formulaId. It then returns the partly applied result inside a wrapper whose Invoke forwards the
 * next argument unchanged. A caller applies the token first, then a core_type, and for chain forms
 * a CoreTokenList as well. MatriceRowMapper differs: it is a two-argument step that appends a
 * comma separator and one converted element to an accumulated list.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Microsoft.FSharp.Core;
using System.Diagnostics;

using SellaVan.Core.Common;
using SellaVan.Common;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Core.Parser;
using SellaVan.Common.Utils;
using SellaVan.Common.Regions.MathExpression;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;

using CoreTokenList = Microsoft.FSharp.Collections.FSharpList<SellaVan.Core.Common.CoreToken>;
using TokenBuilder = Microsoft.FSharp.Core.FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, Microsoft.FSharp.Core.FSharpFunc<SellaVan.Core.Common.core_type, Microsoft.FSharp.Collections.FSharpList<SellaVan.Core.Common.CoreToken>>>;
using CoreTypeTokens = Microsoft.FSharp.Core.FSharpFunc<SellaVan.Core.Common.core_type, Microsoft.FSharp.Collections.FSharpList<SellaVan.Core.Common.CoreToken>>;
using CoreTypeChain = Microsoft.FSharp.Core.FSharpFunc<SellaVan.Core.Common.core_type, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<SellaVan.Core.Common.CoreToken>, Microsoft.FSharp.Collections.FSharpList<SellaVan.Core.Common.CoreToken>>>;
using TokenListFunc = Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<SellaVan.Core.Common.CoreToken>, Microsoft.FSharp.Collections.FSharpList<SellaVan.Core.Common.CoreToken>>;

namespace Formulas
{
    internal static partial class CoreTokenConverters
    {
        /// <summary>
        /// Maps a linear-container token to a function from core_type to tokens by applying
        /// buildCoreToken to the token alone.
        /// </summary>
        [Serializable]
        internal class LinearContainerEndMapper : FSharpFunc<ILinearContainerToken, CoreTypeTokens>
        {
            /// <summary>
            /// Curried builder taking the token first and the core_type second; it is public and
            /// serializable with the closure.
            /// </summary>
            public TokenBuilder buildCoreToken;

            internal LinearContainerEndMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(ILinearContainerToken token)
            {
                CoreTypeTokens builder = buildCoreToken.Invoke((IMathToken)token);
                // The partly applied builder is held by a CoreTypeLinearClosure, so no core_type
                // is chosen here.
                return new CoreTypeLinearClosure(builder);
            }
        }

        /// <summary>
        /// Forwards a token list to InnerFunction and returns its result as is, adding no tokens of
        /// its own.
        /// </summary>
        [Serializable]
        internal class CoreTokenListPassthrough : FSharpFunc<CoreTokenList, CoreTokenList>
        {
            /// <summary>
            /// DebuggerBrowsable Never keeps the wrapped delegate out of debugger variable views.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public TokenListFunc InnerFunction;

            internal CoreTokenListPassthrough(TokenListFunc innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(CoreTokenList tokens)
            {
                return InnerFunction.Invoke(tokens);
            }
        }

        /// <summary>
        /// Second stage of the matrix chain: applies a core_type to the inner chain and wraps the
        /// resulting list transformer in a CoreTokenListPassthrough.
        /// </summary>
        [Serializable]
        internal class CoreTypeBuilderClosure : FSharpFunc<core_type, TokenListFunc>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeChain InnerFunction;

            internal CoreTypeBuilderClosure(CoreTypeChain innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override TokenListFunc Invoke(core_type type)
            {
                // Only the core_type is fixed here; the token list is supplied when the returned
                // function is invoked.
                TokenListFunc next = InnerFunction.Invoke(type);
                return new CoreTokenListPassthrough(next);
            }
        }

        /// <summary>
        /// Entry point of the matrix chain, keyed by formulaId so the built tokens belong to that
        /// formula.
        /// </summary>
        [Serializable]
        internal class FormulaMatriceTokenClosure : FSharpFunc<IMatriceToken, CoreTypeChain>
        {
            public string formulaId;

            internal FormulaMatriceTokenClosure(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(IMatriceToken token)
            {
                // BuildFormulaToken yields core_type -> (token list -> token list); the cast to
                // IMathToken fits its parameter type.
                CoreTypeChain chain = BuildFormulaToken(formulaId, (IMathToken)token);
                return new CoreTypeBuilderClosure(chain);
            }
        }

        /// <summary>
        /// Fixes nothing itself; invoking it with a core_type runs the captured builder, which
        /// already holds its token.
        /// </summary>
        [Serializable]
        internal class CoreTypeResultClosure : FSharpFunc<core_type, CoreTokenList>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeTokens InnerFunction;

            internal CoreTypeResultClosure(CoreTypeTokens innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(core_type type)
            {
                return InnerFunction.Invoke(type);
            }
        }

        /// <summary>
        /// Matrix-token counterpart of LinearContainerEndMapper; the result waits for a core_type
        /// before producing tokens.
        /// </summary>
        [Serializable]
        internal class MatriceStartContainerMapper : FSharpFunc<IMatriceToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal MatriceStartContainerMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IMatriceToken token)
            {
                CoreTypeTokens builder = buildCoreToken.Invoke((IMathToken)token);
                return new CoreTypeResultClosure(builder);
            }
        }

        /// <summary>
        /// Plain forwarder from core_type to tokens, used by MatriceTokenApplyClosure.
        /// </summary>
        [Serializable]
        internal class CoreTypeApplyClosure : FSharpFunc<core_type, CoreTokenList>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeTokens InnerFunction;

            internal CoreTypeApplyClosure(CoreTypeTokens innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(core_type type)
            {
                return InnerFunction.Invoke(type);
            }
        }

        /// <summary>
        /// Used by MatriceRowMapper to make the separator tokens for a matrix.
        /// </summary>
        [Serializable]
        internal class MatriceTokenApplyClosure : FSharpFunc<IMatriceToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal MatriceTokenApplyClosure(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IMatriceToken token)
            {
                // Partial application: the matrix token is bound now, and the core_type comes from
                // the second InvokeFast argument.
                CoreTypeTokens builder = buildCoreToken.Invoke((IMathToken)token);
                return new CoreTypeApplyClosure(builder);
            }
        }

        /// <summary>
        /// Two-argument fold step over matrix elements, derived from the F# optimized closure base
        /// so both arguments arrive in one Invoke call.
        /// </summary>
        internal class MatriceRowMapper : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<CoreTokenList, IMathToken, CoreTokenList>
        {
            /// <summary>
            /// Converts each element to core tokens and is shared by every call of this step.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SellaVan.Core.TokenProcessor processor;
            /// <summary>
            /// Passed through to getCoreTokens so element tokens are produced for the same formula.
            /// </summary>
            public string formulaId;
            public TokenBuilder buildCoreToken;
            /// <summary>
            /// The matrix whose separator tokens are built on each step; it is fixed for the life
            /// of this object.
            /// </summary>
            public IMatriceToken Matrix;

            internal MatriceRowMapper(SellaVan.Core.TokenProcessor processor, string formulaId, TokenBuilder buildCoreToken, IMatriceToken matrix)
            {
                this.processor = processor;
                this.formulaId = formulaId;
                this.buildCoreToken = buildCoreToken;
                this.Matrix = matrix;
            }

            /// <summary>
            /// Returns acc, then the separator, then x's tokens. Example: acc = [a], separator =
            /// [s], x converts to [b] gives [a; s; b]. With an empty acc the result begins with the
            /// separator tokens.
            /// </summary>
            public override CoreTokenList Invoke(CoreTokenList acc, IMathToken x)
            {
                // InvokeFast applies the matrix and core_type.CommaToken in one call. The
                // separator is rebuilt on every step instead of being cached.
                CoreTokenList separator = FSharpFunc<IMatriceToken, core_type>.InvokeFast<CoreTokenList>(new MatriceTokenApplyClosure(buildCoreToken), Matrix, core_type.CommaToken);
                // x is converted alone as a one-item list, starting from an empty token list, so
                // each element gets no context from its neighbours.
                CoreTokenList element = processor.getCoreTokens(FSharpList<IMathToken>.Cons(x, FSharpList<IMathToken>.Empty), formulaId, CoreTokenList.Empty);
                // F# list append copies its left operand, so each step costs time proportional to
                // the length of acc.
                return Operators.op_Append<CoreToken>(acc, Operators.op_Append<CoreToken>(separator, element));
            }
        }

        /// <summary>
        /// Forwarder from core_type to tokens, returned by MatriceEndMapper.
        /// </summary>
        [Serializable]
        internal class CoreTypeWrapperClosure : FSharpFunc<core_type, CoreTokenList>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeTokens InnerFunction;

            internal CoreTypeWrapperClosure(CoreTypeTokens innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(core_type type)
            {
                return InnerFunction.Invoke(type);
            }
        }

        /// <summary>
        /// Binds a matrix token into buildCoreToken, giving a function that still awaits its
        /// core_type.
        /// </summary>
        [Serializable]
        internal class MatriceEndMapper : FSharpFunc<IMatriceToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal MatriceEndMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IMatriceToken token)
            {
                CoreTypeTokens builder = buildCoreToken.Invoke((IMathToken)token);
                return new CoreTypeWrapperClosure(builder);
            }
        }

        /// <summary>
        /// Forwards the token list to the transformer that CoreTypeListBuilderClosure produced for
        /// a core_type.
        /// </summary>
        [Serializable]
        internal class CoreTokenListWrapperClosure : FSharpFunc<CoreTokenList, CoreTokenList>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public TokenListFunc InnerFunction;

            internal CoreTokenListWrapperClosure(TokenListFunc innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(CoreTokenList tokens)
            {
                return InnerFunction.Invoke(tokens);
            }
        }

        /// <summary>
        /// Second stage of the index chain: fixes the core_type and wraps the resulting list
        /// transformer in a CoreTokenListWrapperClosure.
        /// </summary>
        [Serializable]
        internal class CoreTypeListBuilderClosure : FSharpFunc<core_type, TokenListFunc>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeChain InnerFunction;

            internal CoreTypeListBuilderClosure(CoreTypeChain innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override TokenListFunc Invoke(core_type type)
            {
                TokenListFunc next = InnerFunction.Invoke(type);
                return new CoreTokenListWrapperClosure(next);
            }
        }

        /// <summary>
        /// Entry point of the index chain, and the index-token counterpart of
        /// FormulaMatriceTokenClosure.
        /// </summary>
        [Serializable]
        internal class IndexStartMapper : FSharpFunc<IIndexToken, CoreTypeChain>
        {
            public string formulaId;

            internal IndexStartMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(IIndexToken token)
            {
                // The same BuildFormulaToken used for matrices, here fed an index token; the
                // formula id comes from the constructor.
                CoreTypeChain chain = BuildFormulaToken(formulaId, (IMathToken)token);
                return new CoreTypeListBuilderClosure(chain);
            }
        }

        /// <summary>
        /// Forwarder from core_type to tokens, returned by IndexCommaMapper.
        /// </summary>
        [Serializable]
        internal class CoreTypeIndexClosure : FSharpFunc<core_type, CoreTokenList>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeTokens InnerFunction;

            internal CoreTypeIndexClosure(CoreTypeTokens innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(core_type type)
            {
                return InnerFunction.Invoke(type);
            }
        }

        /// <summary>
        /// Binds an index token into buildCoreToken. Applying the result to a core_type yields that
        /// token's core tokens.
        /// </summary>
        [Serializable]
        internal class IndexCommaMapper : FSharpFunc<IIndexToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal IndexCommaMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IIndexToken token)
            {
                CoreTypeTokens builder = buildCoreToken.Invoke((IMathToken)token);
                return new CoreTypeIndexClosure(builder);
            }
        }

        /// <summary>
        /// Forwarder from core_type to tokens, returned by IndexEndMapper.
        /// </summary>
        [Serializable]
        internal class CoreTypeSequenceClosure : FSharpFunc<core_type, CoreTokenList>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeTokens InnerFunction;

            internal CoreTypeSequenceClosure(CoreTypeTokens innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(core_type type)
            {
                return InnerFunction.Invoke(type);
            }
        }

        /// <summary>
        /// Binds an index token into buildCoreToken, with the same two-step application as
        /// IndexCommaMapper.
        /// </summary>
        [Serializable]
        internal class IndexEndMapper : FSharpFunc<IIndexToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal IndexEndMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IIndexToken token)
            {
                CoreTypeTokens builder = buildCoreToken.Invoke((IMathToken)token);
                return new CoreTypeSequenceClosure(builder);
            }
        }

        /// <summary>
        /// Forwards a token list to InnerFunction and returns that result unchanged.
        /// </summary>
        [Serializable]
        internal class CoreTokenListSequenceClosure : FSharpFunc<CoreTokenList, CoreTokenList>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public TokenListFunc InnerFunction;

            internal CoreTokenListSequenceClosure(TokenListFunc innerFunction)
            {
                this.InnerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(CoreTokenList tokens)
            {
                return InnerFunction.Invoke(tokens);
            }
        }

        [Serializable]
        internal partial class CoreTypeChainBuilder : FSharpFunc<core_type, TokenListFunc>
        {
            /// <summary>
            /// Three-stage function core_type -&gt; token list -&gt; token list held by this
            /// partial class. The derived class applies it to a core_type and then to a list.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeChain CoreTypeFunction;

            internal CoreTypeChainBuilder(CoreTypeChain coreTypeFunction)
            {
                this.CoreTypeFunction = coreTypeFunction;
            }
        }
    }
}
