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
            public override FSharpList<CoreToken> Invoke(FSharpList<CoreToken> xacc, IMathToken x)
            {
                IMathToken iMathToken = x;
                ITextToken t = iMathToken as ITextToken;

                if (t != null)
                {
                    return FSharpFunc<ITextToken, core_type>.InvokeFast(new TextTokenMapper(formulaId), t, core_type.NewTextToken(t.GetText()), xacc);
                }
                IMathToken iMathToken2 = x;
                IAssignmentToken t2 = iMathToken2 as IAssignmentToken;

                CoreToken item;
                if (t2 != null)
                {
                    IAssignmentToken tAssignment = t2;
                    IMathToken @this = (IMathToken)tAssignment;
                    item = new CoreToken(new TokenLocation(@this.Id, formulaId), core_type.DefToken);

                    return FSharpList<CoreToken>.Cons(item, FSharpFunc<IAssignmentToken, core_type>.InvokeFast(new AssignmentTokenMapper(formulaId), tAssignment, core_type.AssignmentToken, xacc));
                }
                if (x is IGlobalAssignmentToken)
                {
                    item = new CoreToken(new TokenLocation(x.Id, formulaId), core_type.DefToken);
                    return FSharpList<CoreToken>.Cons(item, th(formulaId, x).Invoke(core_type.AssignmentToken).Invoke(xacc));
                }
                IMathToken iMathToken3 = x;
                IStringToken t3 = iMathToken3 as IStringToken;

                if (t3 != null)
                {
                    return FSharpFunc<IStringToken, core_type>.InvokeFast(new StringTokenMapper(formulaId), t3, core_type.NewStringToken(t3.String.GetText()), xacc);
                }
                IMathToken iMathToken4 = x;
                IPlusToken t4 = iMathToken4 as IPlusToken;

                if (t4 != null)
                {
                    return FSharpFunc<IPlusToken, core_type>.InvokeFast(new PlusTokenMapper(formulaId), t4, core_type.PlusToken, xacc);
                }
                IMathToken iMathToken5 = x;
                IPlusWithLineBreakToken t5 = iMathToken5 as IPlusWithLineBreakToken;

                if (t5 != null)
                {
                    var pattern_Input = t5;
                    IEnumerable<IMathToken> item4 = (IEnumerable<IMathToken>)((IContainerToken)pattern_Input).Tokens;
                    FSharpFunc<FSharpList<CoreToken>, FSharpFunc<IMathToken, FSharpList<CoreToken>>> folder = new PlusLineBreakMapper(@this, formulaId, buildCoreToken, pattern_Input);

                    return Operators.op_Append(xacc, ListModule.Tail(SeqModule.Fold(folder, FSharpList<CoreToken>.Empty, item4)));
                }
                IMathToken iMathToken6 = x;
                IMinusToken t6 = iMathToken6 as IMinusToken;

                if (t6 != null)
                {
                    return FSharpFunc<IMinusToken, core_type>.InvokeFast(new MinusTokenMapper(formulaId), t6, core_type.MinusToken, xacc);
                }
                IMathToken iMathToken7 = x;
                IMultiplyToken t7 = iMathToken7 as IMultiplyToken;

                if (t7 != null)
                {
                    return FSharpFunc<IMultiplyToken, core_type>.InvokeFast(new MultiplyTokenMapper(formulaId), t7, core_type.MultiplyToken, xacc);
                }
                IMathToken iMathToken8 = x;
                IDivToken t8 = iMathToken8 as IDivToken;

                if (t8 != null)
                {
                    var pattern_Input2 = t8;

                    return Operators.op_Append(xacc, Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input2.Dividend, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IDivToken, core_type>.InvokeFast(new DivisionTokenMapper(buildCoreToken), pattern_Input2, core_type.DivisionToken), @this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input2.Divisor, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty))));
                }
                IMathToken iMathToken9 = x;
                IBracketToken t9 = iMathToken9 as IBracketToken;

                if (t9 != null)
                {
                    IBracketToken containerToken = t9;
                    FSharpList<CoreToken> opening = FSharpFunc<IBracketToken, core_type>.InvokeFast(new BracketStartMapper(formulaId), containerToken, core_type.StartContainerToken, xacc);
                    FSharpList<CoreToken> middle = @this.getCoreTokens(SeqModule.ToList((IEnumerable<IMathToken>)((IContainerToken)containerToken).Tokens), formulaId, FSharpList<CoreToken>.Empty);
                    FSharpList<CoreToken> closing;
                    if (containerToken.ShowClosingBracket)
                    {
                        closing = FSharpFunc<IBracketToken, core_type>.InvokeFast(new BracketEndMapper(buildCoreToken), containerToken, core_type.EndContainerToken);
                    }
                    else
                    {
                        closing = FSharpList<CoreToken>.Empty;
                    }
                    return Operators.op_Append(opening, Operators.op_Append(middle, closing));
                }
                IMathToken iMathToken10 = x;
                ILinearContainerToken t10 = iMathToken10 as ILinearContainerToken;

                ILinearContainerToken iLinearContainerToken;
                if (t10 != null)
                {
                    iLinearContainerToken = t10;

                    return Operators.op_Append(FSharpFunc<ILinearContainerToken, core_type>.InvokeFast(new LinearContainerStartMapper(formulaId), iLinearContainerToken, core_type.StartContainerToken, xacc), Operators.op_Append(@this.getCoreTokens(SeqModule.ToList((IEnumerable<IMathToken>)((IContainerToken)iLinearContainerToken).Tokens), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<ILinearContainerToken, core_type>.InvokeFast(new LinearContainerEndMapper(buildCoreToken), iLinearContainerToken, core_type.EndContainerToken)));
                }
                IMathToken iMathToken11 = x;
                IMatriceToken t11 = iMathToken11 as IMatriceToken;

                if (t11 != null)
                {
                    IMatriceToken iMatriceToken = t11;
                    FSharpFunc<FSharpList<CoreToken>, FSharpFunc<IMathToken, FSharpList<CoreToken>>> folder = new MatriceRowMapper(@this, formulaId, buildCoreToken, iMatriceToken);

                    return Operators.op_Append(FSharpFunc<IMatriceToken, core_type>.InvokeFast(new FormulaMatriceTokenClosure(formulaId), iMatriceToken, core_type.NewMatriceToken(iMatriceToken.Rows, iMatriceToken.Columns), xacc), Operators.op_Append(FSharpFunc<IMatriceToken, core_type>.InvokeFast(new MatriceStartContainerMapper(buildCoreToken), iMatriceToken, core_type.StartContainerToken), Operators.op_Append(ListModule.Tail(SeqModule.Fold(folder, FSharpList<CoreToken>.Empty, (IEnumerable<IMathToken>)((IContainerToken)iMatriceToken).Tokens)), FSharpFunc<IMatriceToken, core_type>.InvokeFast(new MatriceEndMapper(buildCoreToken), iMatriceToken, core_type.EndContainerToken))));
                }
                IMathToken iMathToken12 = x;
                IIndexToken t12 = iMathToken12 as IIndexToken;

                if (t12 != null)
                {
                    IIndexToken pattern_Input3 = t12;

                    return Operators.op_Append(FSharpFunc<IIndexToken, core_type>.InvokeFast(new IndexStartMapper(formulaId), pattern_Input3, core_type.StartIndexToken, xacc), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input3.Matrix, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IIndexToken, core_type>.InvokeFast(new IndexCommaMapper(buildCoreToken), pattern_Input3, core_type.CommaToken), Operators.op_Append(FSharpFunc<string, FSharpList<CoreToken>>.InvokeFast(ti(@this, pattern_Input3.Index), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IIndexToken, core_type>.InvokeFast(new IndexEndMapper(buildCoreToken), pattern_Input3, core_type.EndIndexToken)))));
                }
                IMathToken iMathToken13 = x;
                ICommaToken t13 = iMathToken13 as ICommaToken;

                if (t13 != null)
                {
                    return FSharpFunc<ICommaToken, core_type>.InvokeFast(new CommaTokenFormulaBinder(formulaId), t13, core_type.CommaToken, xacc);
                }
                IMathToken iMathToken14 = x;
                IResultToken t14 = iMathToken14 as IResultToken;

                if (t14 != null)
                {
                    return FSharpFunc<IResultToken, core_type>.InvokeFast(new ResultTokenFormulaBinder(formulaId), t14, core_type.ResultToken, xacc);
                }
                IMathToken iMathToken15 = x;
                IPowerToken t15 = iMathToken15 as IPowerToken;

                if (t15 != null)
                {
                    IPowerToken pattern_Input4 = t15;

                    return Operators.op_Append(FSharpFunc<IPowerToken, core_type>.InvokeFast(new PowerTokenFormulaBinder(formulaId), pattern_Input4, core_type.NewTextToken("pow"), xacc), Operators.op_Append(FSharpFunc<IPowerToken, core_type>.InvokeFast(new PowerStartMapper(buildCoreToken), pattern_Input4, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input4.Mantisa, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IPowerToken, core_type>.InvokeFast(new PowerCommaMapper(buildCoreToken), pattern_Input4, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input4.Exponent, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IPowerToken, core_type>.InvokeFast(new PowerEndMapper(buildCoreToken), pattern_Input4, core_type.EndContainerToken))))));
                }
                IMathToken iMathToken16 = x;
                ISquareRootToken t16 = iMathToken16 as ISquareRootToken;

                if (t16 != null)
                {
                    var pattern_Input5 = t16;

                    return Operators.op_Append(FSharpFunc<ISquareRootToken, core_type>.InvokeFast(new SquareRootFormulaBinder(formulaId), pattern_Input5, core_type.NewTextToken("&sqrt"), xacc), Operators.op_Append(FSharpFunc<ISquareRootToken, core_type>.InvokeFast(new SquareRootStartMapper(buildCoreToken), pattern_Input5, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input5.Radicand, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<ISquareRootToken, core_type>.InvokeFast(new SquareRootCoreTypeBuilder(buildCoreToken), pattern_Input5, core_type.EndContainerToken))));
                }
                IMathToken iMathToken17 = x;
                INthRootToken t17 = iMathToken17 as INthRootToken;

                if (t17 != null)
                {
                    INthRootToken pattern_Input6 = t17;

                    return Operators.op_Append(FSharpFunc<INthRootToken, core_type>.InvokeFast(new FormulaNthRootBinder(formulaId), pattern_Input6, core_type.NewTextToken("&nthroot"), xacc), Operators.op_Append(FSharpFunc<INthRootToken, core_type>.InvokeFast(new NthRootStartMapper(buildCoreToken), pattern_Input6, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input6.Radicand, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<INthRootToken, core_type>.InvokeFast(new NthRootCommaMapper(buildCoreToken), pattern_Input6, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input6.Degree, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<INthRootToken, core_type>.InvokeFast(new NthRootEndMapper(buildCoreToken), pattern_Input6, core_type.EndContainerToken))))));
                }
                IMathToken iMathToken18 = x;
                IEqualToToken t18 = iMathToken18 as IEqualToToken;

                if (t18 != null)
                {
                    return FSharpFunc<IEqualToToken, core_type>.InvokeFast(new EqualToFormulaBinder(formulaId), t18, core_type.EqualToToken, xacc);
                }
                IMathToken iMathToken19 = x;
                ILessThanToken t19 = iMathToken19 as ILessThanToken;

                if (t19 != null)
                {
                    return FSharpFunc<ILessThanToken, core_type>.InvokeFast(new LessThanFormulaBinder(formulaId), t19, core_type.LessThanToken, xacc);
                }
                IMathToken iMathToken20 = x;
                IGreaterThanToken t20 = iMathToken20 as IGreaterThanToken;

                if (t20 != null)
                {
                    return FSharpFunc<IGreaterThanToken, core_type>.InvokeFast(new GreaterThanFormulaBinder(formulaId), t20, core_type.GreaterThanToken, xacc);
                }
                IMathToken iMathToken21 = x;
                ILessThanOrEqualToToken t21 = iMathToken21 as ILessThanOrEqualToToken;

                if (t21 != null)
                {
                    return FSharpFunc<ILessThanOrEqualToToken, core_type>.InvokeFast(new LessThanOrEqualBinder(formulaId), t21, core_type.LessThanOrEqualToToken, xacc);
                }
                IMathToken iMathToken22 = x;
                IGreaterThanOrEqualToToken t22 = iMathToken22 as IGreaterThanOrEqualToToken;

                if (t22 != null)
                {
                    return FSharpFunc<IGreaterThanOrEqualToToken, core_type>.InvokeFast(new GreaterThanOrEqualBinder(formulaId), t22, core_type.GreaterThanOrEqualToToken, xacc);
                }
                IMathToken iMathToken23 = x;
                INotEqualToToken t23 = iMathToken23 as INotEqualToToken;

                if (t23 != null)
                {
                    return FSharpFunc<INotEqualToToken, core_type>.InvokeFast(new NotEqualBinder(formulaId), t23, core_type.NotEqualToToken, xacc);
                }
                IMathToken iMathToken24 = x;
                INotToken t24 = iMathToken24 as INotToken;

                if (t24 != null)
                {
                    return FSharpFunc<INotToken, core_type>.InvokeFast(new NotBinder(formulaId), t24, core_type.NotToken, xacc);
                }
                IMathToken iMathToken25 = x;
                IAndToken t25 = iMathToken25 as IAndToken;

                if (t25 != null)
                {
                    return FSharpFunc<IAndToken, core_type>.InvokeFast(new AndBinder(formulaId), t25, core_type.AndToken, xacc);
                }
                IMathToken iMathToken26 = x;
                IOrToken t26 = iMathToken26 as IOrToken;

                if (t26 != null)
                {
                    return FSharpFunc<IOrToken, core_type>.InvokeFast(new OrBinder(formulaId), t26, core_type.OrToken, xacc);
                }
                IMathToken iMathToken27 = x;
                IXorToken t27 = iMathToken27 as IXorToken;

                if (t27 != null)
                {
                    return FSharpFunc<IXorToken, core_type>.InvokeFast(new XorBinder(formulaId), t27, core_type.XorToken, xacc);
                }
                IMathToken iMathToken28 = x;
                IIfToken t28 = iMathToken28 as IIfToken;

                if (t28 != null)
                {
                    IIfToken pattern_Input7 = t28;

                    return Operators.op_Append(FSharpFunc<IIfToken, core_type>.InvokeFast(new IfTokenBinder(formulaId), pattern_Input7, core_type.IfToken, xacc), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input7.Condition, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IIfToken, core_type>.InvokeFast(new IfTokenBuilder(buildCoreToken), pattern_Input7, core_type.ThenToken), @this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input7.Then, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty))));
                }
                IMathToken iMathToken29 = x;
                IElseToken t29 = iMathToken29 as IElseToken;

                if (t29 != null)
                {
                    IElseToken pattern_Input8 = t29;

                    return Operators.op_Append(FSharpFunc<IElseToken, core_type>.InvokeFast(new ElseTokenBinder(formulaId), pattern_Input8, core_type.ElseToken, xacc), @this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input8.Else, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty));
                }
                IMathToken iMathToken30 = x;
                IModuleToken t30 = iMathToken30 as IModuleToken;

                if (t30 != null)
                {
                    IModuleToken pattern_Input9 = t30;

                    return Operators.op_Append(FSharpFunc<IModuleToken, core_type>.InvokeFast(new ModuleTokenBinder(formulaId), pattern_Input9, core_type.NewTextToken("&abs"), xacc), Operators.op_Append(FSharpFunc<IModuleToken, core_type>.InvokeFast(new ModuleStartMapper(buildCoreToken), pattern_Input9, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input9.Value, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IModuleToken, core_type>.InvokeFast(new ModuleEndMapper(buildCoreToken), pattern_Input9, core_type.EndContainerToken))));
                }
                IMathToken iMathToken31 = x;
                ISumToken t31 = iMathToken31 as ISumToken;

                if (t31 != null)
                {
                    ISumToken pattern_Input10 = t31;

                    return Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumTokenBinder(formulaId), pattern_Input10, core_type.SummationToken, xacc), Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumStartMapper(buildCoreToken), pattern_Input10, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input10.Counter, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumCounterCommaMapper(buildCoreToken), pattern_Input10, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input10.Start, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumStartCommaMapper(buildCoreToken), pattern_Input10, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input10.End, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<ISumToken, core_type>.InvokeFast(new SumEndCommaMapper(buildCoreToken), pattern_Input10, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input10.Body, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<ISumToken, core_type>.InvokeFast(new SumBodyEndMapper(buildCoreToken), pattern_Input10, core_type.EndContainerToken))))))))));
                }
                IMathToken iMathToken32 = x;
                IProductToken t32 = iMathToken32 as IProductToken;

                if (t32 != null)
                {
                    IProductToken pattern_Input11 = t32;

                    return Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new FormulaProductBinder(formulaId), pattern_Input11, core_type.ProductionToken, xacc), Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductStartMapper(buildCoreToken), pattern_Input11, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input11.Counter, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductCounterCommaMapper(buildCoreToken), pattern_Input11, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input11.Start, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductEndCommaMapper(buildCoreToken), pattern_Input11, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input11.End, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductStartCommaMapper(buildCoreToken), pattern_Input11, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input11.Body, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IProductToken, core_type>.InvokeFast(new ProductBodyEndMapper(buildCoreToken), pattern_Input11, core_type.EndContainerToken))))))))));
                }
                IMathToken iMathToken33 = x;
                IColumnToken t33 = iMathToken33 as IColumnToken;

                if (t33 != null)
                {
                    IColumnToken pattern_Input12 = t33;

                    return Operators.op_Append(FSharpFunc<IColumnToken, core_type>.InvokeFast(new ColumnTokenMapper(formulaId), pattern_Input12, core_type.ColumnToken, xacc), Operators.op_Append(FSharpFunc<IColumnToken, core_type>.InvokeFast(new ColumnStartMapper(buildCoreToken), pattern_Input12, core_type.StartContainerToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input12.Variable, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), Operators.op_Append(FSharpFunc<IColumnToken, core_type>.InvokeFast(new ColumnCommaMapper(buildCoreToken), pattern_Input12, core_type.CommaToken), Operators.op_Append(@this.getCoreTokens(FSharpList<IMathToken>.Cons(pattern_Input12.Column, FSharpList<IMathToken>.Empty), formulaId, FSharpList<CoreToken>.Empty), FSharpFunc<IColumnToken, core_type>.InvokeFast(new ColumnEndMapper(buildCoreToken), pattern_Input12, core_type.EndContainerToken))))));
                }
                IMathToken iMathToken34 = x;
                IOptionalParametersToken t34 = iMathToken34 as IOptionalParametersToken;

                if (t34 != null)
                {
                    IOptionalParametersToken pattern_Input13 = t34;

                    FSharpList<CoreToken> opening = FSharpFunc<IOptionalParametersToken, core_type>.InvokeFast(new OptionalParametersFormulaBuilder(formulaId), pattern_Input13, core_type.StartOptionalParametersToken, xacc);
                    FSharpList<CoreToken> middle = @this.getCoreTokens(SeqModule.ToList((IEnumerable<IMathToken>)((IContainerToken)pattern_Input13).Tokens), formulaId, FSharpList<CoreToken>.Empty);
                    FSharpList<CoreToken> closing = FSharpFunc<IOptionalParametersToken, core_type>.InvokeFast(new OptionalParametersEndMapper(buildCoreToken), pattern_Input13, core_type.EndOptionalParametersToken);
                    return Operators.op_Append(opening, Operators.op_Append(middle, closing));
                }
                IMathToken iMathToken35 = x;
                ILocalAssignmentToken t35 = iMathToken35 as ILocalAssignmentToken;

                if (t35 != null)
                {
                    ILocalAssignmentToken pattern_Input14 = t35;

                    return FSharpFunc<ILocalAssignmentToken, core_type>.InvokeFast(new LocalAssignmentFormulaBuilder(formulaId), pattern_Input14, core_type.LocalAssignmentToken, xacc);
                }

                throw new NotSupportedToken(x.Id);
            }
        }
    }
}
