/*
 * Turns sum and product tokens from a parsed math expression into curried functions that yield
 * lists of CoreToken once a core_type is supplied. Most mapper classes take an ISumToken or
 * IProductToken, cast it to IMathToken and apply their buildCoreToken converter to it;
 * FormulaProductBinder instead calls BuildFormulaTokenFunction with a stored formula id. The
 * resulting first-stage function is wrapped in a small function object whose Invoke forwards the
 * next argument to it and returns its result unchanged. Each instance holds only the single
 * function or id passed to its constructor. Callers apply the token first, then the core_type, and
 * on the formula path finally a CoreToken list.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
namespace Formulas
{
  internal static partial class CoreTokenConverters
  {
    /// <summary>
    /// Binds a sum token into buildCoreToken and passes the resulting core_type function to a new
    /// CoreTypeTokenBuilder. It is the only mapper in this file that does not use one of the
    /// forwarding wrappers below. Because it is marked Serializable, binary serialization of an
    /// instance also needs the runtime type of buildCoreToken to be serializable.
    /// </summary>
    [global::System.Serializable]
    internal class SumCounterCommaMapper : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.ISumToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      /// <summary>
      /// Curried converter with the same shape in every class here that has this field: apply it to
      /// a math token, then to a core_type, to get the CoreToken list. The field is public and not
      /// readonly, so it can be replaced after construction, and Invoke reads whatever value it
      /// holds at call time.
      /// </summary>
      public FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken;

      internal SumCounterCommaMapper(FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken)
      {
        this.buildCoreToken = buildCoreToken;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.ISumToken arg00)
      {
        // If the token object does not implement IMathToken, this cast throws
        // InvalidCastException; a null token passes through as null. buildCoreToken is applied
        // right here, so any work or exception in its first stage happens when the sum token is
        // supplied, not later when the core_type is.
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction = this.buildCoreToken.Invoke((SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        // Callers apply the returned builder, not innerFunction itself, to a core_type.
        return new CoreTokenConverters.CoreTypeTokenBuilder(innerFunction);
      }
    }

    /// <summary>
    /// Forwarding wrapper returned by SumStartCommaMapper. Invoke gives back exactly what
    /// innerFunction returns for the same core_type, adding no tokens and catching nothing. For
    /// example, if innerFunction maps a core_type c to a two-token list, Invoke(c) returns that
    /// same two-token list.
    /// </summary>
    [global::System.Serializable]
    internal class CoreTypeInvokerOne : FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      /// <summary>
      /// Hidden from the debugger's variable windows only; code can still read and write it.
      /// </summary>
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction;

      internal CoreTypeInvokerOne(FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(SellaVan.Core.Common.core_type arg10)
      {
        // Exceptions from innerFunction propagate unchanged. The constructor does not check
        // innerFunction, so if it is null this call throws NullReferenceException.
        return this.innerFunction.Invoke(arg10);
      }
    }

    /// <summary>
    /// Works the same way as SumCounterCommaMapper in its binding step but wraps the result in
    /// CoreTypeInvokerOne, so the returned object answers a core_type with innerFunction's list
    /// directly.
    /// </summary>
    [global::System.Serializable]
    internal class SumStartCommaMapper : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.ISumToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      public FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken;

      internal SumStartCommaMapper(FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken)
      {
        this.buildCoreToken = buildCoreToken;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.ISumToken arg00)
      {
        // buildCoreToken runs once per call with the sum token. The wrapper created below keeps
        // the returned function and reuses it for every core_type it is later given.
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction = this.buildCoreToken.Invoke((SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        return new CoreTokenConverters.CoreTypeInvokerOne(innerFunction);
      }
    }

    /// <summary>
    /// Behaves exactly like CoreTypeInvokerOne, passing a core_type straight through.
    /// SumEndCommaMapper returns instances of this type.
    /// </summary>
    [global::System.Serializable]
    internal class CoreTypeInvokerTwo : FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction;

      internal CoreTypeInvokerTwo(FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(SellaVan.Core.Common.core_type arg10)
      {
        // Returns innerFunction's list unchanged, so two calls with the same core_type give
        // whatever innerFunction gives for each call.
        return this.innerFunction.Invoke(arg10);
      }
    }

    /// <summary>
    /// Binds a sum token the same way as the other sum mappers and wraps the resulting function in
    /// CoreTypeInvokerTwo.
    /// </summary>
    [global::System.Serializable]
    internal class SumEndCommaMapper : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.ISumToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      public FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken;

      internal SumEndCommaMapper(FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken)
      {
        this.buildCoreToken = buildCoreToken;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.ISumToken arg00)
      {
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction = this.buildCoreToken.Invoke((SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        return new CoreTokenConverters.CoreTypeInvokerTwo(innerFunction);
      }
    }

    /// <summary>
    /// Pass-through wrapper returned by SumBodyEndMapper. Its result for a core_type is whatever
    /// innerFunction returns for it.
    /// </summary>
    [global::System.Serializable]
    internal class CoreTypeInvokerThree : FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction;

      internal CoreTypeInvokerThree(FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(SellaVan.Core.Common.core_type arg10)
      {
        return this.innerFunction.Invoke(arg10);
      }
    }

    /// <summary>
    /// Last of the sum mappers in this file. It uses the same buildCoreToken binding and wraps the
    /// result in CoreTypeInvokerThree.
    /// </summary>
    [global::System.Serializable]
    internal class SumBodyEndMapper : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.ISumToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      public FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken;

      internal SumBodyEndMapper(FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken)
      {
        this.buildCoreToken = buildCoreToken;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.ISumToken arg00)
      {
        // The cast and the first application of buildCoreToken happen here at token time, as in
        // the other sum mappers.
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction = this.buildCoreToken.Invoke((SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        return new CoreTokenConverters.CoreTypeInvokerThree(innerFunction);
      }
    }

    /// <summary>
    /// Final stage of the formula product path built by CoreTypeListFunctionMapper. It hands the
    /// CoreToken list to innerListFunction as is and returns that function's result, so any
    /// rewriting of the list is done entirely by innerListFunction.
    /// </summary>
    [global::System.Serializable]
    internal class ListFunctionInvokerOne : FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>> innerListFunction;

      internal ListFunctionInvokerOne(FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>> innerListFunction)
      {
        this.innerListFunction = innerListFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(FSharpList<SellaVan.Core.Common.CoreToken> arg20)
      {
        // An empty list goes in unchanged. What comes back for it depends only on
        // innerListFunction.
        return this.innerListFunction.Invoke(arg20);
      }
    }

    /// <summary>
    /// Middle stage of the three-argument formula path. Applying a core_type runs innerFunction to
    /// get a list-to-list function, then wraps that function in ListFunctionInvokerOne.
    /// </summary>
    [global::System.Serializable]
    internal class CoreTypeListFunctionMapper : FSharpFunc<SellaVan.Core.Common.core_type, FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<SellaVan.Core.Common.core_type, FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>>> innerFunction;

      internal CoreTypeListFunctionMapper(FSharpFunc<SellaVan.Core.Common.core_type, FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Core.Common.core_type arg10)
      {
        // innerFunction runs on every call, so invoking this mapper twice with the same core_type
        // builds two separate wrappers and repeats any work innerFunction does.
        FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>> innerListFunction = this.innerFunction.Invoke(arg10);
        return new CoreTokenConverters.ListFunctionInvokerOne(innerListFunction);
      }
    }

    /// <summary>
    /// Entry point of the formula product path. Unlike the other mappers it holds a formula id
    /// instead of a converter function and returns a two-stage function. Full use is
    /// binder.Invoke(token).Invoke(coreType).Invoke(tokens): product token first, then core_type,
    /// then the CoreToken list to transform.
    /// </summary>
    [global::System.Serializable]
    internal class FormulaProductBinder : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>>>>
    {
      /// <summary>
      /// Passed unchanged as the first argument to BuildFormulaTokenFunction each time Invoke runs.
      /// It is not checked for null or empty here.
      /// </summary>
      public string formulaId;

      internal FormulaProductBinder(string formulaId)
      {
        this.formulaId = formulaId;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken arg00)
      {
        // BuildFormulaTokenFunction is called once per product token, at token time. Its result is
        // then applied to every core_type later given to the returned mapper.
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>>> formulaTokenFunction = CoreTokenConverters.BuildFormulaTokenFunction(this.formulaId, (SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        return new CoreTokenConverters.CoreTypeListFunctionMapper(formulaTokenFunction);
      }
    }

    /// <summary>
    /// Forwarding wrapper returned by ProductStartMapper. It has the same pass-through behavior as
    /// the sum-side invokers.
    /// </summary>
    [global::System.Serializable]
    internal class CoreTypeInvokerFour : FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction;

      internal CoreTypeInvokerFour(FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(SellaVan.Core.Common.core_type arg10)
      {
        return this.innerFunction.Invoke(arg10);
      }
    }

    /// <summary>
    /// Product-token counterpart of the sum mappers. It binds the token through a buildCoreToken
    /// converter of the same shape, but its parameter type is IProductToken, so the compiler
    /// rejects sum tokens. The result is wrapped in CoreTypeInvokerFour.
    /// </summary>
    [global::System.Serializable]
    internal class ProductStartMapper : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      public FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken;

      internal ProductStartMapper(FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken)
      {
        this.buildCoreToken = buildCoreToken;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken arg00)
      {
        // The cast to IMathToken works as in the sum mappers: it throws InvalidCastException on a
        // non-IMathToken object and lets null through.
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction = this.buildCoreToken.Invoke((SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        return new CoreTokenConverters.CoreTypeInvokerFour(innerFunction);
      }
    }

    /// <summary>
    /// Pass-through wrapper used by ProductCounterCommaMapper. Invoke returns innerFunction's list
    /// for the given core_type.
    /// </summary>
    [global::System.Serializable]
    internal class CoreTypeInvokerFive : FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction;

      internal CoreTypeInvokerFive(FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(SellaVan.Core.Common.core_type arg10)
      {
        return this.innerFunction.Invoke(arg10);
      }
    }

    /// <summary>
    /// Product version of SumCounterCommaMapper. Unlike the sum version it wraps the bound function
    /// in the plain forwarding CoreTypeInvokerFive instead of a CoreTypeTokenBuilder.
    /// </summary>
    [global::System.Serializable]
    internal class ProductCounterCommaMapper : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      public FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken;

      internal ProductCounterCommaMapper(FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken)
      {
        this.buildCoreToken = buildCoreToken;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken arg00)
      {
        // buildCoreToken is applied once here, and the returned function is captured by the
        // wrapper for later core_type calls.
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction = this.buildCoreToken.Invoke((SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        return new CoreTokenConverters.CoreTypeInvokerFive(innerFunction);
      }
    }

    /// <summary>
    /// Pass-through wrapper returned by ProductEndCommaMapper.
    /// </summary>
    [global::System.Serializable]
    internal class CoreTypeInvokerSix : FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction;

      internal CoreTypeInvokerSix(FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(SellaVan.Core.Common.core_type arg10)
      {
        return this.innerFunction.Invoke(arg10);
      }
    }

    /// <summary>
    /// Binds a product token through buildCoreToken and returns the result wrapped in
    /// CoreTypeInvokerSix.
    /// </summary>
    [global::System.Serializable]
    internal class ProductEndCommaMapper : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      public FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken;

      internal ProductEndCommaMapper(FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken)
      {
        this.buildCoreToken = buildCoreToken;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken arg00)
      {
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction = this.buildCoreToken.Invoke((SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        return new CoreTokenConverters.CoreTypeInvokerSix(innerFunction);
      }
    }

    /// <summary>
    /// Pass-through wrapper returned by ProductStartCommaMapper. Its Invoke adds and removes no
    /// tokens.
    /// </summary>
    [global::System.Serializable]
    internal class CoreTypeInvokerSeven : FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction;

      internal CoreTypeInvokerSeven(FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(SellaVan.Core.Common.core_type arg10)
      {
        return this.innerFunction.Invoke(arg10);
      }
    }

    /// <summary>
    /// Binds a product token through buildCoreToken and returns the result wrapped in
    /// CoreTypeInvokerSeven.
    /// </summary>
    [global::System.Serializable]
    internal class ProductStartCommaMapper : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      public FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken;

      internal ProductStartCommaMapper(FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken)
      {
        this.buildCoreToken = buildCoreToken;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken arg00)
      {
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction = this.buildCoreToken.Invoke((SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        return new CoreTokenConverters.CoreTypeInvokerSeven(innerFunction);
      }
    }

    /// <summary>
    /// Pass-through wrapper returned by ProductBodyEndMapper.
    /// </summary>
    [global::System.Serializable]
    internal class CoreTypeInvokerEight : FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction;

      internal CoreTypeInvokerEight(FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction)
      {
        this.innerFunction = innerFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(SellaVan.Core.Common.core_type arg10)
      {
        return this.innerFunction.Invoke(arg10);
      }
    }

    /// <summary>
    /// Binds a product token through buildCoreToken and returns the result wrapped in
    /// CoreTypeInvokerEight. As with every buildCoreToken mapper here, the token must be supplied
    /// before the core_type.
    /// </summary>
    [global::System.Serializable]
    internal class ProductBodyEndMapper : FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>>
    {
      public FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken;

      internal ProductBodyEndMapper(FSharpFunc<SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken, FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>>> buildCoreToken)
      {
        this.buildCoreToken = buildCoreToken;
      }

      public override FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> Invoke(SellaVan.Common.Regions.MathExpression.MathTokens.IProductToken arg00)
      {
        FSharpFunc<SellaVan.Core.Common.core_type, FSharpList<SellaVan.Core.Common.CoreToken>> innerFunction = this.buildCoreToken.Invoke((SellaVan.Common.Regions.MathExpression.MathTokens.IMathToken) arg00);
        return new CoreTokenConverters.CoreTypeInvokerEight(innerFunction);
      }
    }

    /// <summary>
    /// Same forwarding behavior as ListFunctionInvokerOne: a CoreToken list goes to
    /// innerListFunction and its result comes back unchanged.
    /// </summary>
    [global::System.Serializable]
    internal class ListFunctionInvokerTwo : FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>> innerListFunction;

      internal ListFunctionInvokerTwo(FSharpFunc<FSharpList<SellaVan.Core.Common.CoreToken>, FSharpList<SellaVan.Core.Common.CoreToken>> innerListFunction)
      {
        this.innerListFunction = innerListFunction;
      }

      public override FSharpList<SellaVan.Core.Common.CoreToken> Invoke(FSharpList<SellaVan.Core.Common.CoreToken> arg20)
      {
        // Exceptions from innerListFunction propagate to the caller. A null innerListFunction
        // throws NullReferenceException here, since the constructor accepts any value.
        return this.innerListFunction.Invoke(arg20);
      }
    }
  }
}
