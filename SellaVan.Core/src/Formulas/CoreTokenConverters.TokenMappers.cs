/*
 * The rest of CoreTokenConverters: the helpers that place one core token after the tokens already
 * built, the binders and mappers for each math token kind, and the mappers from regions to core
 * tokens, each region closed by a formula separator.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using SellaVan.Core;
using SellaVan.Core.Common;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Common.Regions.RegionTokens;
using Unit = Microsoft.FSharp.Core.Unit;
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
        /// Appends the core token of the given kind, placed at the math token, to a list.
        /// </summary>
        internal static CoreTypeChain convertAddToken(string formulaId, IMathToken token)
        {
            // Returns a curried function. Given a core_type, it yields a list function that
            // appends one CoreToken to the end of whatever list it receives, located at the math
            // token's Id within formulaId. The token and formula id are captured now; the kind is
            // chosen later by the caller, so one math token can be placed as any kind.
            return new AppendCoreToken(formulaId, token);
        }

        /// <summary>
        /// Same result as convertAddToken. The formula-id mappers and binders in this file,
        /// TextTokenMapper through SumTokenBinder, all call this, so any change to how tokens are
        /// placed here changes every one of them.
        /// </summary>
        internal static CoreTypeChain th(string formulaId, IMathToken token)
        {
            return convertAddToken(formulaId, token);
        }

        /// <summary>
        /// Another entry with exactly the behaviour of convertAddToken; it keeps no state of its
        /// own and adds nothing to the chain.
        /// </summary>
        internal static CoreTypeChain BuildFormulaToken(string formulaId, IMathToken token)
        {
            return convertAddToken(formulaId, token);
        }

        /// <summary>
        /// Also forwards to convertAddToken unchanged, so its result appends one token just like
        /// the others.
        /// </summary>
        internal static CoreTypeChain BuildFormulaTokenFunction(string formulaId, IMathToken token)
        {
            return convertAddToken(formulaId, token);
        }

        /// <summary>
        /// The core tokens of the index of a matrix element, appended to a list: the row and the
        /// column, separated by a comma, without brackets around them.
        /// </summary>
        internal static FSharpFunc<string, TokenListFunc> ti(TokenProcessor processor, IMathToken token)
        {
            // The result takes the formula id first and the accumulated list second. Nothing is
            // read from the token until IndexTokens.Invoke receives both, so the token's contents
            // are looked at only then.
            return new IndexTokens(processor, token);
        }

        /// <summary>
        /// The value of a math control: a number, or else a string.
        /// </summary>
        internal static core_type tj(string controlValue)
        {
            double number;
            // InvariantCulture keeps the test independent of the machine's locale, so "2.5" parses
            // everywhere, while "2,5" never does because NumberStyles.Float allows no group
            // separators. A value that parses becomes a text token carrying the original string
            // unchanged, not the parsed double; anything else becomes a string token. Example: "3"
            // gives NewTextToken("3"), and "abc" gives NewStringToken("abc").
            if (double.TryParse(controlValue, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return core_type.NewTextToken(controlValue);
            return core_type.NewStringToken(controlValue);
        }

        /// <summary>
        /// Outer stage of the convertAddToken chain. It holds the formula id and the math token
        /// until a core_type is supplied, then hands back the stage that appends.
        /// </summary>
        [Serializable]
        internal class AppendCoreToken : CoreTypeChain
        {
            public string formulaId;
            public IMathToken token;

            internal AppendCoreToken(string formulaId, IMathToken token)
            {
                this.formulaId = formulaId;
                this.token = token;
            }

            public override TokenListFunc Invoke(core_type coreType)
            {
                // The location pairs the math token's own Id with the formula id, so later stages
                // can point back at the exact token. A fresh CoreToken is made on each call, so
                // one AppendCoreToken can produce tokens of several kinds at the same place.
                return new AppendCoreTokenTo(new CoreToken(new TokenLocation(this.token.Id, this.formulaId), coreType));
            }
        }

        /// <summary>
        /// Final stage of the chain: it holds one ready CoreToken and adds it after any list it is
        /// given.
        /// </summary>
        [Serializable]
        internal class AppendCoreTokenTo : TokenListFunc
        {
            public CoreToken token;

            internal AppendCoreTokenTo(CoreToken token)
            {
                this.token = token;
            }

            public override CoreTokenList Invoke(CoreTokenList acc)
            {
                // op_Append returns a new list holding acc's elements followed by the token; acc
                // itself is not changed, so the caller must keep the returned list. Because the
                // token goes at the end, tokens come out in the order they were appended:
                // appending a and then b to an empty list gives [a; b].
                return Operators.op_Append(acc, CoreTokenList.Cons(this.token, CoreTokenList.Empty));
            }
        }

        /// <summary>
        /// Two-argument closure taking the formula id, then the accumulator, used for the row and
        /// column index of a matrix element.
        /// </summary>
        [Serializable]
        internal class IndexTokens : OptimizedClosures.FSharpFunc<string, CoreTokenList, CoreTokenList>
        {
            public TokenProcessor processor;
            public IMathToken token;

            internal IndexTokens(TokenProcessor processor, IMathToken token)
            {
                this.processor = processor;
                this.token = token;
            }

            public override CoreTokenList Invoke(string formulaId, CoreTokenList acc)
            {
                ILinearContainerToken indexes = this.token as ILinearContainerToken;
                // A linear container that is not a bracket contributes only its inner tokens, so a
                // row and column held in it reach getCoreTokens without the container's own start
                // and end tokens. A bracket, or any other token, is passed whole as a one-element
                // list. The bracket test matters because a token can be both, and a bracket would
                // otherwise lose its brackets.
                FSharpList<IMathToken> tokens = indexes != null && !(this.token is IBracketToken)
                    ? SeqModule.ToList<IMathToken>(indexes.Tokens)
                    : FSharpList<IMathToken>.Cons(this.token, FSharpList<IMathToken>.Empty);
                // The conversion continues from acc, so the index tokens land after everything
                // built before them.
                return this.processor.getCoreTokens(tokens, formulaId, acc);
            }
        }

        /// <summary>
        /// The core token of a math token: one token placed at it.
        /// </summary>
        [Serializable]
        internal class CoreTokenMapper : TokenBuilder
        {
            public string formulaId;

            internal CoreTokenMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            /// <summary>
            /// Unlike convertAddToken, the result starts a new one-element list instead of
            /// appending to an accumulator. The caller supplies the kind and joins the lists
            /// itself.
            /// </summary>
            public override CoreTypeTokens Invoke(IMathToken token)
            {
                // The location is fixed from the token now; the kind is chosen on the next call.
                return new CoreTypeTokenBuilder(new SingleCoreToken(new TokenLocation(token.Id, this.formulaId)));
            }
        }

        /// <summary>
        /// Holds one location and turns each core_type it receives into a one-token list at that
        /// location.
        /// </summary>
        [Serializable]
        internal class SingleCoreToken : CoreTypeTokens
        {
            public TokenLocation location;

            internal SingleCoreToken(TokenLocation location)
            {
                this.location = location;
            }

            public override CoreTokenList Invoke(core_type coreType)
            {
                // Each call builds a new list of exactly one CoreToken, so calls never share or
                // extend a list.
                return CoreTokenList.Cons(new CoreToken(this.location, coreType), CoreTokenList.Empty);
            }
        }

        /// <summary>
        /// Wrapper that forwards the core_type to the inner function unchanged and returns its
        /// list, adding no tokens of its own.
        /// </summary>
        [Serializable]
        internal class CoreTypeTokenBuilder : CoreTypeTokens
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeTokens innerFunction;

            internal CoreTypeTokenBuilder(CoreTypeTokens innerFunction)
            {
                this.innerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(core_type coreType)
            {
                return this.innerFunction.Invoke(coreType);
            }
        }

        /// <summary>
        /// Forwards exactly like CoreTypeTokenBuilder; its result is always the inner function's
        /// list.
        /// </summary>
        [Serializable]
        internal class CoreTypeLinearClosure : CoreTypeTokens
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public CoreTypeTokens innerFunction;

            internal CoreTypeLinearClosure(CoreTypeTokens innerFunction)
            {
                this.innerFunction = innerFunction;
            }

            public override CoreTokenList Invoke(core_type coreType)
            {
                return this.innerFunction.Invoke(coreType);
            }
        }

        internal partial class FormulaTokenClosure
        {
            internal FormulaTokenClosure(TokenProcessor @this, string formulaId, TokenBuilder buildCoreToken)
            {
                this.@this = @this;
                this.formulaId = formulaId;
                this.buildCoreToken = buildCoreToken;
            }
        }

        /// <summary>
        /// One line of a sum broken over lines: a plus, then the line's tokens.
        /// </summary>
        [Serializable]
        internal class PlusLineBreakMapper : OptimizedClosures.FSharpFunc<CoreTokenList, IMathToken, CoreTokenList>
        {
            /// <summary>
            /// The processor converts each line's math tokens; the formula id locates them; the
            /// builder and the line-break plus token place the plus.
            /// </summary>
            public TokenProcessor processor;
            public string formulaId;
            public TokenBuilder buildCoreToken;
            public IPlusWithLineBreakToken token;

            internal PlusLineBreakMapper(TokenProcessor processor, string formulaId, TokenBuilder buildCoreToken, IPlusWithLineBreakToken token)
            {
                this.processor = processor;
                this.formulaId = formulaId;
                this.buildCoreToken = buildCoreToken;
                this.token = token;
            }

            /// <summary>
            /// Fold step over the lines of a broken sum: each call adds one line, led by a plus, to
            /// acc.
            /// </summary>
            public override CoreTokenList Invoke(CoreTokenList acc, IMathToken x)
            {
                // The plus is placed at the line-break plus token itself, not at the line x, so
                // every plus produced shares that token's location.
                CoreTokenList separator = this.buildCoreToken.Invoke((IMathToken)this.token).Invoke(core_type.PlusToken);
                // Each line is converted from an empty list so that its tokens can follow the
                // plus. A line that yields no tokens still leaves the plus behind.
                CoreTokenList line = this.processor.getCoreTokens(FSharpList<IMathToken>.Cons(x, FSharpList<IMathToken>.Empty), this.formulaId, CoreTokenList.Empty);
                // Result order is acc, then the plus, then the line. Example: acc [A] and a line
                // giving [B; C] produce [A; +; B; C]. Since every call puts a plus before its
                // line, folding from an empty list also puts a plus ahead of the first line.
                return Operators.op_Append(acc, Operators.op_Append(separator, line));
            }
        }

        /// <summary>
        /// Delays the call to GetTokensWithEndMarker until a Unit argument is passed.
        /// </summary>
        [Serializable]
        internal class GetCoreTokensFunction : FSharpFunc<Unit, CoreTokenList>
        {
            public TokenProcessor processor;

            internal GetCoreTokensFunction(TokenProcessor processor)
            {
                this.processor = processor;
            }

            public override CoreTokenList Invoke(Unit unitVar)
            {
                // Nothing is cached, so each call asks the processor again and gets whatever it
                // returns at that moment.
                return this.processor.GetTokensWithEndMarker();
            }
        }

        /// <summary>
        /// The core tokens of a region, closed by a formula separator placed in the region.
        /// </summary>
        [Serializable]
        internal class RegionToCoreTokensMapper : FSharpFunc<IRegionToken, CoreTokenList>
        {
            public TokenProcessor processor;

            internal RegionToCoreTokensMapper(TokenProcessor processor)
            {
                this.processor = processor;
            }

            public override CoreTokenList Invoke(IRegionToken region)
            {
                // ConvertToCoreTokens returns an empty list for a region type it does not handle
                // or for an expression with an unsupported token, but the separator is still
                // added, so every region yields at least one token. The separator uses Guid.Empty
                // as its math token id and the region's Id in the formula id slot, because it
                // belongs to the region rather than to any math token. Example: a region giving
                // [x; :=; 1] maps to [x; :=; 1; separator].
                return Operators.op_Append(ConvertToCoreTokens(this.processor, region),
                    CoreTokenList.Cons(new CoreToken(new TokenLocation(Guid.Empty, region.Id), core_type.FormulaSeparatorToken), CoreTokenList.Empty));
            }
        }

        [Serializable]
        internal class ValueToTokenMapper : FSharpFunc<value, IMathToken>
        {
            public TokenProcessor processor;
            public ITokenBuilder tokenBuilder;

            internal ValueToTokenMapper(TokenProcessor processor, ITokenBuilder tokenBuilder)
            {
                this.processor = processor;
                this.tokenBuilder = tokenBuilder;
            }

            public override IMathToken Invoke(value x)
            {
                // Forwards each value to processor.getToken with the captured builder, giving one
                // math token per value.
                return this.processor.getToken(x, this.tokenBuilder);
            }
        }

        /// <summary>
        /// Counts the statement blocks left open: each start adds one, each end takes one away.
        /// </summary>
        [Serializable]
        internal class CountBlockTokensFunction : OptimizedClosures.FSharpFunc<int, CoreToken, int>
        {
            internal CountBlockTokensFunction()
            {
            }

            /// <summary>
            /// Fold step over core tokens. A start of a statement block adds one, an end takes one
            /// away, and anything else leaves the count alone. Starting from 0, [start; start; end]
            /// gives 1, 2, 1, so one block is still open. More ends than starts drive the count
            /// below zero; it is not clamped.
            /// </summary>
            public override int Invoke(int count, CoreToken token)
            {
                if (token.Token.IsStartStatementBlockToken)
                    return count + 1;
                if (token.Token.IsEndStatementBlockToken)
                    return count - 1;
                return count;
            }
        }

        [Serializable]
        internal class EndOfBlockTokenFactory : FSharpFunc<int, CoreToken>
        {
            internal EndOfBlockTokenFactory()
            {
            }

            public override CoreToken Invoke(int index)
            {
                // The index is ignored, so every call returns an equal end-of-block token with
                // Guid.Empty and an empty formula id, tied to no math token or region. Calling it
                // for indexes 0 to n-1 yields n identical end tokens, for example two ends when n
                // is 2.
                return new CoreToken(new TokenLocation(Guid.Empty, string.Empty), core_type.EndStatementBlockToken);
            }
        }

        [Serializable]
        internal class TextTokenMapper : FSharpFunc<ITextToken, CoreTypeChain>
        {
            public string formulaId;

            internal TextTokenMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            /// <summary>
            /// The formula id was bound when the mapper was made. For each text token it returns
            /// th's append chain, so the caller picks the kind and the list later; the token's Id
            /// becomes the location.
            /// </summary>
            public override CoreTypeChain Invoke(ITextToken token)
            {
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class AssignmentTokenMapper : FSharpFunc<IAssignmentToken, CoreTypeChain>
        {
            public string formulaId;

            internal AssignmentTokenMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            /// <summary>
            /// Same pattern for an assignment token: the result is an append chain placed at the
            /// token, waiting for the kind and then the list.
            /// </summary>
            public override CoreTypeChain Invoke(IAssignmentToken token)
            {
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class StringTokenMapper : FSharpFunc<IStringToken, CoreTypeChain>
        {
            public string formulaId;

            internal StringTokenMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            /// <summary>
            /// Same pattern for a string token; which core kind it becomes is left to the caller of
            /// the chain.
            /// </summary>
            public override CoreTypeChain Invoke(IStringToken token)
            {
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class PlusTokenMapper : FSharpFunc<IPlusToken, CoreTypeChain>
        {
            public string formulaId;

            internal PlusTokenMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            /// <summary>
            /// Plus tokens use the same chain, so a plus can be placed as whatever kind the caller
            /// passes in.
            /// </summary>
            public override CoreTypeChain Invoke(IPlusToken token)
            {
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class MinusTokenMapper : FSharpFunc<IMinusToken, CoreTypeChain>
        {
            public string formulaId;

            internal MinusTokenMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            /// <summary>
            /// Minus token bound to the formula id, returning th's append chain.
            /// </summary>
            public override CoreTypeChain Invoke(IMinusToken token)
            {
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class MultiplyTokenMapper : FSharpFunc<IMultiplyToken, CoreTypeChain>
        {
            public string formulaId;

            internal MultiplyTokenMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            /// <summary>
            /// Multiply token bound the same way; the location is its Id within the formula.
            /// </summary>
            public override CoreTypeChain Invoke(IMultiplyToken token)
            {
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class BracketStartMapper : FSharpFunc<IBracketToken, CoreTypeChain>
        {
            public string formulaId;

            internal BracketStartMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(IBracketToken token)
            {
                // Bracket start: the same chain as the others, built from the bracket token's Id.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class LinearContainerStartMapper : FSharpFunc<ILinearContainerToken, CoreTypeChain>
        {
            public string formulaId;

            internal LinearContainerStartMapper(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(ILinearContainerToken token)
            {
                // Start of a linear container, placed at the container's own Id.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class CommaTokenFormulaBinder : FSharpFunc<ICommaToken, CoreTypeChain>
        {
            public string formulaId;

            internal CommaTokenFormulaBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(ICommaToken token)
            {
                // Comma token; the append chain leaves the kind open, so the same comma can become
                // different separators.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class ResultTokenFormulaBinder : FSharpFunc<IResultToken, CoreTypeChain>
        {
            public string formulaId;

            internal ResultTokenFormulaBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(IResultToken token)
            {
                // Result token bound to the formula id like the other binders.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class PowerTokenFormulaBinder : FSharpFunc<IPowerToken, CoreTypeChain>
        {
            public string formulaId;

            internal PowerTokenFormulaBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(IPowerToken token)
            {
                // Power token; its start, comma and end each need their own call to the chain with
                // a different kind, all at this token's location.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class SquareRootFormulaBinder : FSharpFunc<ISquareRootToken, CoreTypeChain>
        {
            public string formulaId;

            internal SquareRootFormulaBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(ISquareRootToken token)
            {
                // Square root token, placed at its Id through th.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class IfTokenBinder : FSharpFunc<IIfToken, CoreTypeChain>
        {
            public string formulaId;

            internal IfTokenBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(IIfToken token)
            {
                // If token inside a formula, bound through th; the region-level if tokens in
                // ConvertToCoreTokens use Guid.Empty instead.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class ElseTokenBinder : FSharpFunc<IElseToken, CoreTypeChain>
        {
            public string formulaId;

            internal ElseTokenBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(IElseToken token)
            {
                // Else token inside a formula, bound the same way as the if token.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class ModuleTokenBinder : FSharpFunc<IModuleToken, CoreTypeChain>
        {
            public string formulaId;

            internal ModuleTokenBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(IModuleToken token)
            {
                // Module token, placed at its Id; start and end come from separate calls with
                // different kinds.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class SumTokenBinder : FSharpFunc<ISumToken, CoreTypeChain>
        {
            public string formulaId;

            internal SumTokenBinder(string formulaId)
            {
                this.formulaId = formulaId;
            }

            public override CoreTypeChain Invoke(ISumToken token)
            {
                // Sum token bound to the formula id through th.
                return th(this.formulaId, (IMathToken)token);
            }
        }

        [Serializable]
        internal class BracketEndMapper : FSharpFunc<IBracketToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal BracketEndMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IBracketToken token)
            {
                // Unlike the formula-id mappers above, this group holds a shared TokenBuilder and
                // returns a one-token list function instead of an append chain. CoreTokenMapper is
                // one such builder. Invoke only hands the token to the builder, so the location
                // rules live entirely in that builder.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class DivisionTokenMapper : FSharpFunc<IDivToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal DivisionTokenMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IDivToken token)
            {
                // Division token passed to the shared builder; the kind is supplied by the caller.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class PowerStartMapper : FSharpFunc<IPowerToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal PowerStartMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IPowerToken token)
            {
                // Power start: hands the same power token to the builder as PowerCommaMapper and
                // PowerEndMapper, so all three tokens share its location.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class PowerCommaMapper : FSharpFunc<IPowerToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal PowerCommaMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IPowerToken token)
            {
                // Comma inside a power, at the power token's location.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class PowerEndMapper : FSharpFunc<IPowerToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal PowerEndMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IPowerToken token)
            {
                // End of a power, at the power token's location.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class SquareRootStartMapper : FSharpFunc<ISquareRootToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal SquareRootStartMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(ISquareRootToken token)
            {
                // Start of a square root, through the shared builder.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class SquareRootCoreTypeBuilder : FSharpFunc<ISquareRootToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal SquareRootCoreTypeBuilder(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(ISquareRootToken token)
            {
                // Same forwarding as SquareRootStartMapper; only the kind later passed in differs.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class IfTokenBuilder : FSharpFunc<IIfToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal IfTokenBuilder(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IIfToken token)
            {
                // If token handed to the builder, giving a one-token list once the kind arrives.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class ModuleStartMapper : FSharpFunc<IModuleToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal ModuleStartMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IModuleToken token)
            {
                // Start of a module, at the module token's location.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class ModuleEndMapper : FSharpFunc<IModuleToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal ModuleEndMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(IModuleToken token)
            {
                // End of a module, at the same location as its start.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        [Serializable]
        internal class SumStartMapper : FSharpFunc<ISumToken, CoreTypeTokens>
        {
            public TokenBuilder buildCoreToken;

            internal SumStartMapper(TokenBuilder buildCoreToken)
            {
                this.buildCoreToken = buildCoreToken;
            }

            public override CoreTypeTokens Invoke(ISumToken token)
            {
                // Start of a sum, through the shared builder.
                return this.buildCoreToken.Invoke((IMathToken)token);
            }
        }

        internal partial class ListClosureG
        {
            internal ListClosureG(FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> innerFunction)
            {
                this.innerFunction = innerFunction;
            }

            /// <summary>
            /// Passes the list unchanged to the inner function and returns that function's result.
            /// </summary>
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> tokens)
            {
                return this.innerFunction.Invoke(tokens);
            }
        }

        internal partial class CoreTypeChainBuilder
        {
            public override FSharpFunc<FSharpList<CoreToken>, FSharpList<CoreToken>> Invoke(core_type coreType)
            {
                // The kind is fixed here by applying the stored CoreTypeFunction to it. Its result
                // is wrapped in a CoreTokenListSequenceClosure, which is the list function
                // returned, and the list arrives on the next call.
                return new CoreTokenListSequenceClosure(this.CoreTypeFunction.Invoke(coreType));
            }
        }
    }
}
