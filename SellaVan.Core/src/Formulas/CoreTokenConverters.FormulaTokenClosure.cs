/*
 * Turns one math token of a formula into core tokens and returns the new running list, in the
 * shape of a fold step that takes the list so far and the next token. Each branch tests one token
 * interface and the first match wins, so a token implementing several interfaces takes the
 * earliest branch. Leaf tokens become a single core type. Composite tokens become a head,
 * container markers and commas around their parts; each part is converted by calling
 * @this.getCoreTokens with an empty list and is spliced into place. A token matching no branch
 * throws NotSupportedToken.
 */
using System.Collections.Generic;
using SellaVan.Common.Regions.MathExpression.MathTokens;
using SellaVan.Core;
using SellaVan.Core.Common;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Formulas
{
    internal static partial class CoreTokenConverters
    {
        internal partial class FormulaTokenClosure : OptimizedClosures.FSharpFunc<FSharpList<CoreToken>, IMathToken, FSharpList<CoreToken>>
        {
            /// <summary>
            /// Two kinds of helper build the pieces. Those constructed with formulaId are called
            /// with the token, its core type and xacc, and their list becomes the result. Those
            /// constructed with buildCoreToken get only the token and its core type, and their list
            /// is joined on with op_Append. In the composite branches xacc goes only into the first
            /// piece, or is appended directly at the front, so the list built so far is carried
            /// once and everything else follows it.
            /// </summary>
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> xacc, IMathToken x)
            {
                ITextToken textToken = x as ITextToken;

                // The core type itself carries the text from GetText, while the mapper still
                // receives the token.
                if (textToken != null)
                {
                    return FSharpFunc<ITextToken, core_type>.InvokeFast(new TextTokenMapper(formulaId), textToken, core_type.NewTextToken(textToken.GetText()), xacc);
                }
                IAssignmentToken assignmentToken = x as IAssignmentToken;

                CoreToken item;
                // Cons puts the DefToken at the head of the list the mapper returns, ahead of
                // every token accumulated before this one, so the list returned here starts with
                // DefToken located at the assignment's Id in this formula.
                if (assignmentToken != null)
                {
                    item = new CoreToken(new TokenLocation(x.Id, formulaId), core_type.DefToken);

                    return FSharpList<CoreToken>.Cons(item, FSharpFunc<IAssignmentToken, core_type>.InvokeFast(new AssignmentTokenMapper(formulaId), assignmentToken, core_type.AssignmentToken, xacc));
                }
                // A token implementing both assignment interfaces takes the branch above. The
                // global form gets the same DefToken head and the same AssignmentToken core type;
                // only the call that builds the rest of the list differs.
                if (x is IGlobalAssignmentToken)
                {
                    item = new CoreToken(new TokenLocation(x.Id, formulaId), core_type.DefToken);
                    return FSharpList<CoreToken>.Cons(item, th(formulaId, x).Invoke(core_type.AssignmentToken).Invoke(xacc));
                }
                IStringToken stringToken = x as IStringToken;

                if (stringToken != null)
                {
                    // Only the text of the String member is passed into the core type.
                    return FSharpFunc<IStringToken, core_type>.InvokeFast(new StringTokenMapper(formulaId), stringToken, core_type.NewStringToken(stringToken.String.GetText()), xacc);
                }
                // Plus, minus and multiply are leaves: only their own core type is added, and no
                // operands are read from them.
                IPlusToken plusToken = x as IPlusToken;

                if (plusToken != null)
                {
                    return FSharpFunc<IPlusToken, core_type>.InvokeFast(new PlusTokenMapper(formulaId), plusToken, core_type.PlusToken, xacc);
                }
                IPlusWithLineBreakToken plusWithLineBreakToken = x as IPlusWithLineBreakToken;

                // A plus with a line break is a container of line tokens. They are folded with
                // PlusLineBreakMapper from an empty list, ListModule.Tail drops the first token of
                // that result, and what remains is appended after xacc, which here is joined
                // directly instead of being passed to a helper. Tail throws on an empty list, so
                // the fold has to yield at least one token.
                if (plusWithLineBreakToken != null)
                {
                    IEnumerable<IMathToken> lineTokens = (IEnumerable<IMathToken>)((IContainerToken)plusWithLineBreakToken).Tokens;
                    FSharpFunc<FSharpList<CoreToken>, FSharpFunc<IMathToken, FSharpList<CoreToken>>> folder = new PlusLineBreakMapper(@this, formulaId, buildCoreToken, plusWithLineBreakToken);

                    return Operators.op_Append(xacc, ListModule.Tail(SeqModule.Fold(folder, FSharpList<CoreToken>.Empty, lineTokens)));
                }
                IMinusToken minusToken = x as IMinusToken;

                if (minusToken != null)
                {
                    return FSharpFunc<IMinusToken, core_type>.InvokeFast(new MinusTokenMapper(formulaId), minusToken, core_type.MinusToken, xacc);
                }
                IMultiplyToken multiplyToken = x as IMultiplyToken;

                if (multiplyToken != null)
                {
                    return FSharpFunc<IMultiplyToken, core_type>.InvokeFast(new MultiplyTokenMapper(formulaId), multiplyToken, core_type.MultiplyToken, xacc);
                }
                IDivToken divToken = x as IDivToken;

                // Division is written infix and gets no container markers: the dividend tokens,
                // the DivisionToken list, then the divisor tokens, all after xacc. For a over b
                // the run is a, DivisionToken, b. Each side is converted alone from an empty list,
                // so neither side sees xacc.
                if (divToken != null)
                {
                    return Operators.op_Append(xacc, Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(divToken.Dividend, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IDivToken, core_type>.InvokeFast(new DivisionTokenMapper(buildCoreToken), divToken, core_type.DivisionToken), @this.getCoreTokens(FSharpList<IMathToken>.Cons(divToken.Divisor, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty))));
                }
                IBracketToken bracketToken = x as IBracketToken;

                // A bracket gives StartContainerToken carrying xacc, its contents converted as one
                // list, and EndContainerToken. When ShowClosingBracket is false the end marker is
                // left out, so an unclosed bracket such as (a + b yields a start marker with no
                // end marker.
                if (bracketToken != null)
                {
                    FSharpList<CoreToken> opening = FSharpFunc<IBracketToken, core_type>.InvokeFast(new BracketStartMapper(formulaId), bracketToken, core_type.StartContainerToken, xacc);
                    FSharpList<CoreToken> middle = @this.getCoreTokens(SeqModule.ToList((IEnumerable<IMathToken>)((IContainerToken)bracketToken).Tokens), formulaId, FSharpList<CoreToken>.Empty);
                    FSharpList<CoreToken> closing;
                    if (bracketToken.ShowClosingBracket)
                    {
                        closing = FSharpFunc<IBracketToken, core_type>.InvokeFast(new BracketEndMapper(buildCoreToken), bracketToken, core_type.EndContainerToken);
                    }
                    else
                    {
                        closing = FSharpList<CoreToken>.Empty;
                    }
                    return Operators.op_Append(opening, Operators.op_Append(middle, closing));
                }
                ILinearContainerToken linearContainerToken = x as ILinearContainerToken;

                // A linear container is laid out like a bracket, but its EndContainerToken is
                // always added.
                if (linearContainerToken != null)
                {
                    return Operators.op_Append(FSharpFunc<ILinearContainerToken, core_type>.InvokeFast(new LinearContainerStartMapper(formulaId), linearContainerToken, core_type.StartContainerToken, xacc), Operators.op_Append(@this.getCoreTokens(SeqModule.ToList((IEnumerable<IMathToken>)((IContainerToken)linearContainerToken).Tokens), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<ILinearContainerToken, core_type>.InvokeFast(new LinearContainerEndMapper(buildCoreToken), linearContainerToken, core_type.EndContainerToken)));
                }
                IMatriceToken matriceToken = x as IMatriceToken;

                // A matrix gives NewMatriceToken(Rows, Columns) carrying xacc, then a container
                // whose body is its cells folded with MatriceRowMapper, minus the first token as
                // for the line-break plus; a 2 by 3 matrix starts with NewMatriceToken(2, 3). Tail
                // again needs the fold to yield at least one token.
                if (matriceToken != null)
                {
                    FSharpFunc<FSharpList<CoreToken>, FSharpFunc<IMathToken, FSharpList<CoreToken>>> folder = new MatriceRowMapper(@this, formulaId, buildCoreToken, matriceToken);

                    return Operators.op_Append(FSharpFunc<IMatriceToken, core_type>.InvokeFast(new FormulaMatriceTokenClosure(formulaId), matriceToken, core_type.NewMatriceToken(matriceToken.Rows, matriceToken.Columns), xacc), Operators.op_Append(FSharpFunc<IMatriceToken, core_type>.InvokeFast(new MatriceStartContainerMapper(buildCoreToken), matriceToken, core_type.StartContainerToken), Operators.op_Append(ListModule.Tail(SeqModule.Fold(folder, FSharpList<CoreToken>.Empty, (IEnumerable<IMathToken>)((IContainerToken)matriceToken).Tokens)), FSharpFunc<IMatriceToken, core_type>.InvokeFast(new MatriceEndMapper(buildCoreToken), matriceToken, core_type.EndContainerToken))));
                }
                IIndexToken indexToken = x as IIndexToken;

                // Indexing reads like a two-argument call: StartIndexToken carrying xacc, the
                // Matrix tokens, a CommaToken, the tokens for Index, then EndIndexToken. The Index
                // part comes from ti(@this, Index) invoked with formulaId and an empty list, not
                // from getCoreTokens.
                if (indexToken != null)
                {
                    return Operators.op_Append(FSharpFunc<IIndexToken, core_type>.InvokeFast(new IndexStartMapper(formulaId), indexToken, core_type.StartIndexToken, xacc), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(indexToken.Matrix, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IIndexToken, core_type>.InvokeFast(new IndexCommaMapper(buildCoreToken), indexToken, core_type.CommaToken), Operators.op_Append(FSharpFunc<string, FSharpList<CoreToken>>.InvokeFast(ti(@this, indexToken.Index), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IIndexToken, core_type>.InvokeFast(new IndexEndMapper(buildCoreToken), indexToken, core_type.EndIndexToken)))));
                }
                ICommaToken commaToken = x as ICommaToken;

                // Comma and result tokens are leaves with their own core types.
                if (commaToken != null)
                {
                    return FSharpFunc<ICommaToken, core_type>.InvokeFast(new CommaTokenFormulaBinder(formulaId), commaToken, core_type.CommaToken, xacc);
                }
                IResultToken resultToken = x as IResultToken;

                if (resultToken != null)
                {
                    return FSharpFunc<IResultToken, core_type>.InvokeFast(new ResultTokenFormulaBinder(formulaId), resultToken, core_type.ResultToken, xacc);
                }
                IPowerToken powerToken = x as IPowerToken;

                // A power becomes a call on the text "pow", with the mantissa first and the
                // exponent second: a to the power b gives pow, StartContainerToken, a, CommaToken,
                // b, EndContainerToken.
                if (powerToken != null)
                {
                    return Operators.op_Append(FSharpFunc<IPowerToken, core_type>.InvokeFast(new PowerTokenFormulaBinder(formulaId), powerToken, core_type.NewTextToken("pow"), xacc), Operators.op_Append(FSharpFunc<IPowerToken, core_type>.InvokeFast(new PowerStartMapper(buildCoreToken), powerToken, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(powerToken.Mantisa, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IPowerToken, core_type>.InvokeFast(new PowerCommaMapper(buildCoreToken), powerToken, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(powerToken.Exponent, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IPowerToken, core_type>.InvokeFast(new PowerEndMapper(buildCoreToken), powerToken, core_type.EndContainerToken))))));
                }
                ISquareRootToken squareRootToken = x as ISquareRootToken;

                // A square root uses the same call form with the text "&sqrt" and the radicand as
                // its only argument.
                if (squareRootToken != null)
                {
                    return Operators.op_Append(FSharpFunc<ISquareRootToken, core_type>.InvokeFast(new SquareRootFormulaBinder(formulaId), squareRootToken, core_type.NewTextToken("&sqrt"), xacc), Operators.op_Append(FSharpFunc<ISquareRootToken, core_type>.InvokeFast(new SquareRootStartMapper(buildCoreToken), squareRootToken, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(squareRootToken.Radicand, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<ISquareRootToken, core_type>.InvokeFast(new SquareRootCoreTypeBuilder(buildCoreToken), squareRootToken, core_type.EndContainerToken))));
                }
                INthRootToken nthRootToken = x as INthRootToken;

                // An nth root passes the radicand before the degree: the cube root of x gives
                // "&nthroot", start marker, x, comma, 3, end marker.
                if (nthRootToken != null)
                {
                    return Operators.op_Append(FSharpFunc<INthRootToken, core_type>.InvokeFast(new FormulaNthRootBinder(formulaId), nthRootToken, core_type.NewTextToken("&nthroot"), xacc), Operators.op_Append(FSharpFunc<INthRootToken, core_type>.InvokeFast(new NthRootStartMapper(buildCoreToken), nthRootToken, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(nthRootToken.Radicand, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<INthRootToken, core_type>.InvokeFast(new NthRootCommaMapper(buildCoreToken), nthRootToken, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(nthRootToken.Degree, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<INthRootToken, core_type>.InvokeFast(new NthRootEndMapper(buildCoreToken), nthRootToken, core_type.EndContainerToken))))));
                }
                IEqualToToken equalToToken = x as IEqualToToken;

                // From here to IXorToken, each comparison and logical operator is a leaf: its own
                // core type goes with xacc to its binder, and the result is returned as it is.
                if (equalToToken != null)
                {
                    return FSharpFunc<IEqualToToken, core_type>.InvokeFast(new EqualToFormulaBinder(formulaId), equalToToken, core_type.EqualToToken, xacc);
                }
                ILessThanToken lessThanToken = x as ILessThanToken;

                if (lessThanToken != null)
                {
                    return FSharpFunc<ILessThanToken, core_type>.InvokeFast(new LessThanFormulaBinder(formulaId), lessThanToken, core_type.LessThanToken, xacc);
                }
                IGreaterThanToken greaterThanToken = x as IGreaterThanToken;

                if (greaterThanToken != null)
                {
                    return FSharpFunc<IGreaterThanToken, core_type>.InvokeFast(new GreaterThanFormulaBinder(formulaId), greaterThanToken, core_type.GreaterThanToken, xacc);
                }
                ILessThanOrEqualToToken lessThanOrEqualToToken = x as ILessThanOrEqualToToken;

                if (lessThanOrEqualToToken != null)
                {
                    return FSharpFunc<ILessThanOrEqualToToken, core_type>.InvokeFast(new LessThanOrEqualBinder(formulaId), lessThanOrEqualToToken, core_type.LessThanOrEqualToToken, xacc);
                }
                IGreaterThanOrEqualToToken greaterThanOrEqualToToken = x as IGreaterThanOrEqualToToken;

                if (greaterThanOrEqualToToken != null)
                {
                    return FSharpFunc<IGreaterThanOrEqualToToken, core_type>.InvokeFast(new GreaterThanOrEqualBinder(formulaId), greaterThanOrEqualToToken, core_type.GreaterThanOrEqualToToken, xacc);
                }
                INotEqualToToken notEqualToToken = x as INotEqualToToken;

                if (notEqualToToken != null)
                {
                    return FSharpFunc<INotEqualToToken, core_type>.InvokeFast(new NotEqualBinder(formulaId), notEqualToToken, core_type.NotEqualToToken, xacc);
                }
                INotToken notToken = x as INotToken;

                if (notToken != null)
                {
                    return FSharpFunc<INotToken, core_type>.InvokeFast(new NotBinder(formulaId), notToken, core_type.NotToken, xacc);
                }
                IAndToken andToken = x as IAndToken;

                if (andToken != null)
                {
                    return FSharpFunc<IAndToken, core_type>.InvokeFast(new AndBinder(formulaId), andToken, core_type.AndToken, xacc);
                }
                IOrToken orToken = x as IOrToken;

                if (orToken != null)
                {
                    return FSharpFunc<IOrToken, core_type>.InvokeFast(new OrBinder(formulaId), orToken, core_type.OrToken, xacc);
                }
                IXorToken xorToken = x as IXorToken;

                if (xorToken != null)
                {
                    return FSharpFunc<IXorToken, core_type>.InvokeFast(new XorBinder(formulaId), xorToken, core_type.XorToken, xacc);
                }
                IIfToken ifToken = x as IIfToken;

                // An if is not wrapped in container markers: IfToken carrying xacc, the Condition
                // tokens, ThenToken and the Then tokens follow one another. No else part is read
                // here; an IElseToken adds ElseToken and its branch in its own branch below.
                if (ifToken != null)
                {
                    return Operators.op_Append(FSharpFunc<IIfToken, core_type>.InvokeFast(new IfTokenBinder(formulaId), ifToken, core_type.IfToken, xacc), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(ifToken.Condition, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IIfToken, core_type>.InvokeFast(new IfTokenBuilder(buildCoreToken), ifToken, core_type.ThenToken), @this.getCoreTokens(FSharpList<IMathToken>.Cons(ifToken.Then, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty))));
                }
                IElseToken elseToken = x as IElseToken;

                if (elseToken != null)
                {
                    return Operators.op_Append(FSharpFunc<IElseToken, core_type>.InvokeFast(new ElseTokenBinder(formulaId), elseToken, core_type.ElseToken, xacc), @this.getCoreTokens(FSharpList<IMathToken>.Cons(elseToken.Else, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty));
                }
                IModuleToken moduleToken = x as IModuleToken;

                // An absolute value uses the call form with the text "&abs" and Value as its one
                // argument.
                if (moduleToken != null)
                {
                    return Operators.op_Append(FSharpFunc<IModuleToken, core_type>.InvokeFast(new ModuleTokenBinder(formulaId), moduleToken, core_type.NewTextToken("&abs"), xacc), Operators.op_Append(FSharpFunc<IModuleToken, core_type>.InvokeFast(new ModuleStartMapper(buildCoreToken), moduleToken, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(moduleToken.Value, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IModuleToken, core_type>.InvokeFast(new ModuleEndMapper(buildCoreToken), moduleToken, core_type.EndContainerToken))));
                }
                ISumToken sumToken = x as ISumToken;

                // A sum becomes SummationToken, then four arguments inside container markers
                // separated by CommaToken: Counter, Start, End and Body, in that order. The sum of
                // i for i from 1 to n gives i, 1, n, i between the markers.
                if (sumToken != null)
                {
                    return Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumTokenBinder(formulaId), sumToken, core_type.SummationToken, xacc), Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumStartMapper(buildCoreToken), sumToken, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(sumToken.Counter, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumCounterCommaMapper(buildCoreToken), sumToken, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(sumToken.Start, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumStartCommaMapper(buildCoreToken), sumToken, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(sumToken.End, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumEndCommaMapper(buildCoreToken), sumToken, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(sumToken.Body, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<ISumToken, core_type>.InvokeFast(new SumBodyEndMapper(buildCoreToken), sumToken, core_type.EndContainerToken))))))))));
                }
                IProductToken productToken = x as IProductToken;

                // A product uses the same layout as a sum with ProductionToken as its head:
                // Counter, Start, End and Body, comma-separated inside container markers.
                if (productToken != null)
                {
                    return Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new FormulaProductBinder(formulaId), productToken, core_type.ProductionToken, xacc), Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductStartMapper(buildCoreToken), productToken, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(productToken.Counter, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductCounterCommaMapper(buildCoreToken), productToken, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(productToken.Start, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductEndCommaMapper(buildCoreToken), productToken, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(productToken.End, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductStartCommaMapper(buildCoreToken), productToken, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(productToken.Body, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductBodyEndMapper(buildCoreToken), productToken, core_type.EndContainerToken))))))))));
                }
                IColumnToken columnToken = x as IColumnToken;

                // A column access becomes ColumnToken with Variable and Column as two
                // comma-separated arguments inside container markers.
                if (columnToken != null)
                {
                    return Operators.op_Append(FSharpFunc<IColumnToken, core_type>.InvokeFast(new ColumnTokenMapper(formulaId), columnToken, core_type.ColumnToken, xacc), Operators.op_Append(FSharpFunc<IColumnToken, core_type>.InvokeFast(new ColumnStartMapper(buildCoreToken), columnToken, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(columnToken.Variable, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IColumnToken, core_type>.InvokeFast(new ColumnCommaMapper(buildCoreToken), columnToken, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(columnToken.Column, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IColumnToken, core_type>.InvokeFast(new ColumnEndMapper(buildCoreToken), columnToken, core_type.EndContainerToken))))));
                }
                IOptionalParametersToken optionalParametersToken = x as IOptionalParametersToken;

                // Optional parameters are wrapped in their own start and end core types instead of
                // the container markers, and the end is always added.
                if (optionalParametersToken != null)
                {
                    FSharpList<CoreToken> opening = FSharpFunc<IOptionalParametersToken, core_type>.InvokeFast(new OptionalParametersFormulaBuilder(formulaId), optionalParametersToken, core_type.StartOptionalParametersToken, xacc);
                    FSharpList<CoreToken> middle = @this.getCoreTokens(SeqModule.ToList((IEnumerable<IMathToken>)((IContainerToken)optionalParametersToken).Tokens), formulaId, FSharpList<CoreToken>.Empty);
                    FSharpList<CoreToken> closing = FSharpFunc<IOptionalParametersToken, core_type>.InvokeFast(new OptionalParametersEndMapper(buildCoreToken), optionalParametersToken, core_type.EndOptionalParametersToken);
                    return Operators.op_Append(opening, Operators.op_Append(middle, closing));
                }
                ILocalAssignmentToken localAssignmentToken = x as ILocalAssignmentToken;

                // A local assignment adds no DefToken, unlike the plain and global assignments
                // above; it maps to the single LocalAssignmentToken.
                if (localAssignmentToken != null)
                {
                    return FSharpFunc<ILocalAssignmentToken, core_type>.InvokeFast(new LocalAssignmentFormulaBuilder(formulaId), localAssignmentToken, core_type.LocalAssignmentToken, xacc);
                }

                // Reached by any token that matches none of the interfaces above, for example one
                // that is only an IOperationToken or IUnknownOperationToken; the exception carries
                // the token's Id.
                throw new NotSupportedToken(x.Id);
            }
        }
    }
}
