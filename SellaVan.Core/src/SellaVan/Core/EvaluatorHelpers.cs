/*
 * The closures of the evaluator: element-wise operations on matrices, the compiled statements
 * (assignment, functions, blocks, if/else, for, while, exit for, drawing, var) and the expression
 * evaluation, whose errors are reported on their line with the position of the failing part.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using SellaVan.Common.Drawing;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.CoreMessages;
using SellaVan.Common.Utils.CoreMessages.Drawing;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Core.Common;
using Unit = Microsoft.FSharp.Core.Unit;

namespace SellaVan.Core
{
  public partial class Evaluator
  {
    /// <summary>
    /// The id of the line being run, for the runtime errors of built-in functions.
    /// </summary>
    internal string currentLine;

    /// <summary>
    /// Built-ins report runtime errors here. An ErrorRuntime without a RegionId is rebuilt with
    /// currentLine as its region, keeping its token, key and location, so it lands on the line
    /// being run. Every other message is passed to runtimeError as it came.
    /// </summary>
    void SellaVan.Core.Common.IEvaluator.OnRuntimeError(CoreMessage message)
    {
      SellaVan.Common.Utils.CoreMessages.Interpreter.ErrorRuntime runtime = message as SellaVan.Common.Utils.CoreMessages.Interpreter.ErrorRuntime;
      if (runtime != null && runtime.RegionId == null)
        message = new SellaVan.Common.Utils.CoreMessages.Interpreter.ErrorRuntime(this.currentLine, runtime.TokenId, runtime.Key, runtime.Location);
      this.runtimeError.Trigger(message);
    }
  }

  internal static class EvaluatorHelpers
  {
    #region Element-wise operations

    /// <summary>
    /// Closures applied to one matrix element at a time; each holds the evaluator and, where the
    /// operation needs them, the other operand and the positions used in its error messages.
    /// </summary>
    [Serializable]
    internal class NegateElement : FSharpFunc<value, value>
    {
      public Evaluator ev;

      internal NegateElement(Evaluator ev)
      {
        this.ev = ev;
      }

      public override value Invoke(value x)
      {
        return this.ev.neg(x);
      }
    }

    /// <summary>
    /// x + e, with x kept as the left operand and reported at px, and the element at py.
    /// </summary>
    [Serializable]
    internal class AddScalarToElement : FSharpFunc<value, value>
    {
      public Evaluator ev;
      public Tuple<Guid, Guid> px;
      public Tuple<Guid, Guid> py;
      public value x;

      internal AddScalarToElement(Evaluator ev, Tuple<Guid, Guid> px, Tuple<Guid, Guid> py, value x)
      {
        this.ev = ev;
        this.px = px;
        this.py = py;
        this.x = x;
      }

      public override value Invoke(value e)
      {
        return this.ev.add(this.x, this.px, e, this.py);
      }
    }

    /// <summary>
    /// e + y, with the element as the left operand.
    /// </summary>
    [Serializable]
    internal class AddElementToScalar : FSharpFunc<value, value>
    {
      public Evaluator ev;
      public Tuple<Guid, Guid> py;
      public value y;

      internal AddElementToScalar(Evaluator ev, Tuple<Guid, Guid> py, value y)
      {
        this.ev = ev;
        this.py = py;
        this.y = y;
      }

      public override value Invoke(value e)
      {
        return this.ev.add(e, this.py, this.y, this.py);
      }
    }

    [Serializable]
    internal class AddElements : OptimizedClosures.FSharpFunc<value, value, value>
    {
      public Evaluator ev;
      public Tuple<Guid, Guid> px;
      public Tuple<Guid, Guid> py;

      internal AddElements(Evaluator ev, Tuple<Guid, Guid> px, Tuple<Guid, Guid> py)
      {
        this.ev = ev;
        this.px = px;
        this.py = py;
      }

      public override value Invoke(value a, value b)
      {
        return this.ev.add(a, this.px, b, this.py);
      }
    }

    /// <summary>
    /// x − e: the scalar is the left operand, so x = 10 and an element 3 give 7, where
    /// SubtractScalarFromElement gives 3 − 10 = −7. TPosition is passed on to ev.sub as the type of
    /// px.
    /// </summary>
    [Serializable]
    internal class SubtractElementFromScalar<TPosition> : FSharpFunc<value, value>
    {
      public Evaluator ev;
      public TPosition px;
      public Tuple<Guid, Guid> py;
      public value x;

      internal SubtractElementFromScalar(Evaluator ev, TPosition px, Tuple<Guid, Guid> py, value x)
      {
        this.ev = ev;
        this.px = px;
        this.py = py;
        this.x = x;
      }

      public override value Invoke(value e)
      {
        return this.ev.sub<TPosition>(this.x, this.px, e, this.py);
      }
    }

    [Serializable]
    internal class SubtractScalarFromElement<TPosition> : FSharpFunc<value, value>
    {
      public Evaluator ev;
      public TPosition px;
      public Tuple<Guid, Guid> py;
      public value y;

      internal SubtractScalarFromElement(Evaluator ev, TPosition px, Tuple<Guid, Guid> py, value y)
      {
        this.ev = ev;
        this.px = px;
        this.py = py;
        this.y = y;
      }

      public override value Invoke(value e)
      {
        return this.ev.sub<TPosition>(e, this.px, this.y, this.py);
      }
    }

    /// <summary>
    /// a − b for the elements at the same place in two matrices.
    /// </summary>
    [Serializable]
    internal class SubtractElements<TPosition> : OptimizedClosures.FSharpFunc<value, value, value>
    {
      public Evaluator ev;
      public TPosition px;
      public Tuple<Guid, Guid> py;

      internal SubtractElements(Evaluator ev, TPosition px, Tuple<Guid, Guid> py)
      {
        this.ev = ev;
        this.px = px;
        this.py = py;
      }

      public override value Invoke(value a, value b)
      {
        return this.ev.sub<TPosition>(a, this.px, b, this.py);
      }
    }

    /// <summary>
    /// x × e with x as the left operand; MultiplyElementByScalar puts the element on the left
    /// instead.
    /// </summary>
    [Serializable]
    internal class MultiplyScalarByElement : FSharpFunc<value, value>
    {
      public Evaluator ev;
      public Tuple<Guid, Guid> px;
      public Tuple<Guid, Guid> py;
      public value x;

      internal MultiplyScalarByElement(Evaluator ev, Tuple<Guid, Guid> px, Tuple<Guid, Guid> py, value x)
      {
        this.ev = ev;
        this.px = px;
        this.py = py;
        this.x = x;
      }

      public override value Invoke(value e)
      {
        return this.ev.mul(this.x, this.px, e, this.py);
      }
    }

    [Serializable]
    internal class MultiplyElementByScalar : FSharpFunc<value, value>
    {
      public Evaluator ev;
      public Tuple<Guid, Guid> px;
      public Tuple<Guid, Guid> py;
      public value y;

      internal MultiplyElementByScalar(Evaluator ev, Tuple<Guid, Guid> px, Tuple<Guid, Guid> py, value y)
      {
        this.ev = ev;
        this.px = px;
        this.py = py;
        this.y = y;
      }

      public override value Invoke(value e)
      {
        return this.ev.mul(e, this.px, this.y, this.py);
      }
    }

    /// <summary>
    /// Element n of the product of two matrices stored row by row: row n / columns of the left
    /// times column n % columns of the right.
    /// </summary>
    [Serializable]
    internal class MatrixProductElement : FSharpFunc<int, value>
    {
      public Evaluator ev;
      public Tuple<Guid, Guid> px;
      public Tuple<Guid, Guid> py;
      public int rightColumns;
      public int leftColumns;
      public int leftRows;
      /// <summary>
      /// Both lists become arrays once, when the closure is built, so each Invoke reads elements by
      /// index instead of walking F# lists.
      /// </summary>
      public value[] right;
      public value[] left;

      internal MatrixProductElement(Evaluator ev, Tuple<Guid, Guid> px, Tuple<Guid, Guid> py, int rightColumns, int leftColumns, int leftRows, FSharpList<value> right, FSharpList<value> left)
      {
        this.ev = ev;
        this.px = px;
        this.py = py;
        this.rightColumns = rightColumns;
        this.leftColumns = leftColumns;
        this.leftRows = leftRows;
        this.right = ListModule.ToArray(right);
        this.left = ListModule.ToArray(left);
      }

      public override value Invoke(int n)
      {
        // The result has rightColumns columns: for a 2×3 left and a 3×2 right, n = 3 gives row 1,
        // column 1, the sum over k = 0..2 of left[1 * 3 + k] × right[k * 2 + 1].
        int row = n / this.rightColumns;
        int column = n % this.rightColumns;
        // The sum starts from the first product rather than from 0, so it takes that product's
        // units; with leftColumns 0 the loop never runs and null is returned.
        value sum = null;
        for (int k = 0; k < this.leftColumns; k++)
        {
          value product = this.ev.mul(this.left[row * this.leftColumns + k], this.px, this.right[k * this.rightColumns + column], this.py);
          sum = sum == null ? product : this.ev.add(sum, this.px, product, this.py);
        }
        return sum;
      }
    }

    /// <summary>
    /// x / e with the scalar as the dividend; DivideElementByScalar gives e / y.
    /// </summary>
    [Serializable]
    internal class DivideScalarByElement : FSharpFunc<value, value>
    {
      public Evaluator ev;
      public value x;

      internal DivideScalarByElement(Evaluator ev, value x)
      {
        this.ev = ev;
        this.x = x;
      }

      public override value Invoke(value e)
      {
        return this.ev.div(this.x, e);
      }
    }

    [Serializable]
    internal class DivideElementByScalar : FSharpFunc<value, value>
    {
      public Evaluator ev;
      public value y;

      internal DivideElementByScalar(Evaluator ev, value y)
      {
        this.ev = ev;
        this.y = y;
      }

      public override value Invoke(value e)
      {
        return this.ev.div(e, this.y);
      }
    }

    #endregion

    #region Program

    [Serializable]
    internal class InitializeFunc : FSharpFunc<Unit, Unit>
    {
      public Evaluator ev;

      internal InitializeFunc(Evaluator ev)
      {
        this.ev = ev;
      }

      /// <summary>
      /// Returns null, the .NET form of F#'s unit.
      /// </summary>
      public override Unit Invoke(Unit unitVar)
      {
        this.ev.initialize();
        return null;
      }
    }

    [Serializable]
    internal class EvaluateFunc : FSharpFunc<statement_block, Unit>
    {
      public Evaluator ev;

      internal EvaluateFunc(Evaluator ev)
      {
        this.ev = ev;
      }

      public override Unit Invoke(statement_block p)
      {
        this.ev.evaluate_program(p);
        return null;
      }
    }

    [Serializable]
    internal class CompileLine : FSharpFunc<statement_line, Tuple<FSharpFunc<Unit, value>, string>>
    {
      public Evaluator ev;

      internal CompileLine(Evaluator ev)
      {
        this.ev = ev;
      }

      public override Tuple<FSharpFunc<Unit, value>, string> Invoke(statement_line s)
      {
        // Pairs the compiled statement with the line's Id, which RunLine and BlockStatement later
        // make the current line.
        return new Tuple<FSharpFunc<Unit, value>, string>(this.ev.compile_statament(s), s.Id);
      }
    }

    [Serializable]
    internal class RunLine : FSharpFunc<Tuple<FSharpFunc<Unit, value>, string>, Unit>
    {
      public Evaluator ev;

      internal RunLine(Evaluator ev)
      {
        this.ev = ev;
      }

      public override Unit Invoke(Tuple<FSharpFunc<Unit, value>, string> line)
      {
        // Set before the run so that an ErrorRuntime without a region, raised while this line
        // runs, is given its Id by OnRuntimeError.
        this.ev.currentLine = line.Item2;
        this.ev.run_statement(line.Item1, line.Item2);
        return null;
      }
    }

    /// <summary>
    /// Runs the lines of a block in a scope of their own and gives the value of the last. Each line
    /// shows its value and its errors on its own region, except in the body of an assignment and
    /// inside a function call, where an error goes to the line that assigns or calls.
    /// </summary>
    internal static FSharpFunc<Unit, value> CompileBlock(Evaluator ev, statement_block block)
    {
      // Every line is compiled here, in order, before any runs; the block can then be invoked any
      // number of times without compiling again.
      return new BlockStatement(ev, ListModule.Map(new CompileLine(ev), block.Item));
    }

    [Serializable]
    internal class BlockStatement : FSharpFunc<Unit, value>
    {
      public Evaluator ev;
      public FSharpList<Tuple<FSharpFunc<Unit, value>, string>> lines;
      /// <summary>
      /// Cleared by AssignVariable and AssignElement so that the lines of their bodies run directly
      /// and an error reaches the assigning line.
      /// </summary>
      public bool publish = true;

      internal BlockStatement(Evaluator ev, FSharpList<Tuple<FSharpFunc<Unit, value>, string>> lines)
      {
        this.ev = ev;
        this.lines = lines;
      }

      public override value Invoke(Unit unitVar)
      {
        value result = value.RNone;
        // Saved and put back in finally, so after the block, even after an error, currentLine
        // again names the line that holds the block.
        string outerLine = this.ev.currentLine;
        // Variables set by the lines live in this scope and are dropped when it is removed in
        // finally, also when a line throws, as exit for does inside a loop body.
        this.ev.scopeManager.add_scope();
        try
        {
          foreach (Tuple<FSharpFunc<Unit, value>, string> line in this.lines)
          {
            // An empty stack means no user function is running, since WithParameters pushes the
            // arguments; inside a call the lines are invoked directly, so errors propagate to the
            // calling line.
            if (this.publish && this.ev.stack.Count == 0)
            {
              this.ev.currentLine = line.Item2;
              // result keeps only the last line's value; an empty block gives RNone.
              result = this.ev.run_statement(line.Item1, line.Item2);
            }
            else
            {
              result = line.Item1.Invoke(null);
            }
          }
        }
        finally
        {
          this.ev.currentLine = outerLine;
          this.ev.scopeManager.remove_scope();
        }
        return result;
      }
    }

    [Serializable]
    internal class AssignVariable : FSharpFunc<Unit, value>
    {
      public Evaluator ev;
      public Guid tokenId;
      public string lineId;
      public string name;
      public FSharpFunc<Unit, value> body;

      internal AssignVariable(Evaluator ev, Guid tokenId, string lineId, string name, FSharpFunc<Unit, value> body)
      {
        this.ev = ev;
        this.tokenId = tokenId;
        this.lineId = lineId;
        this.name = name;
        this.body = body;
        // Set once at construction, so every run of a block body here is unpublished.
        BlockStatement block = body as BlockStatement;
        if (block != null)
          block.publish = false;
      }

      public override value Invoke(Unit unitVar)
      {
        value result = this.body.Invoke(null);
        // Set only after the body ran, so a block body's scope is already removed and the variable
        // lands in the scope holding the assignment; if the body throws, nothing is set.
        this.ev.scopeManager.scope.SetVariable(this.name, result);
        return result;
      }
    }

    [Serializable]
    internal class DefineVariables : FSharpFunc<Unit, value>
    {
      public Evaluator ev;
      public FSharpList<string> names;

      internal DefineVariables(Evaluator ev, FSharpList<string> names)
      {
        this.ev = ev;
        this.names = names;
      }

      public override value Invoke(Unit unitVar)
      {
        foreach (string name in this.names)
        {
          // Each name gets RNone in the current scope; the statement's own value is RNone too.
          this.ev.scopeManager.scope.SetForceVariable(name, value.RNone);
        }
        return value.RNone;
      }
    }

    #endregion

    #region Functions

    /// <summary>
    /// The body of a user function: its arguments are found on the evaluator's stack while it runs.
    /// </summary>
    [Serializable]
    internal class FunctionBody : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
    {
      public FSharpFunc<Unit, value> body;

      internal FunctionBody(FSharpFunc<Unit, value> body)
      {
        this.body = body;
      }

      public override value Invoke(FSharpList<Functions.parameterItem> parameters, IEvaluator evaluator)
      {
        // The cast throws InvalidCastException for any IEvaluator that is not an Evaluator.
        return EvaluatorHelpers.WithParameters((Evaluator)evaluator, parameters, this.body);
      }
    }

    internal static value WithParameters(Evaluator ev, FSharpList<Functions.parameterItem> parameters, FSharpFunc<Unit, value> body)
    {
      // The arguments sit on top of the stack while the body runs, so nested calls stack up with
      // the innermost on top; Pop in finally keeps the stack balanced when the body throws.
      ev.stack.Push(parameters);
      try
      {
        return body.Invoke(null);
      }
      finally
      {
        ev.stack.Pop();
      }
    }

    /// <summary>
    /// The default of an optional parameter, computed with the arguments given before it.
    /// </summary>
    [Serializable]
    internal class CompileFunctionParameter : FSharpFunc<Tuple<string, Guid, Guid, expression_block>, Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>>
    {
      public Evaluator ev;
      public statement_line line;

      internal CompileFunctionParameter(Evaluator ev, statement_line line)
      {
        this.ev = ev;
        this.line = line;
      }

      public override Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>> Invoke(Tuple<string, Guid, Guid, expression_block> parameter)
      {
        // The default expression is compiled with the defining line's Id and wrapped in
        // FunctionBody. When CallFunction invokes it, the arguments gathered so far are pushed, so
        // the expression can read them.
        FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>> defaultValue = new FunctionBody(CompileExpression(this.ev, parameter.Item4, this.line.Id));
        return new Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>(parameter.Item1, parameter.Item2, parameter.Item3, defaultValue);
      }
    }

    [Serializable]
    internal sealed class SameFunctionSignature
    {
      public string name;
      public FSharpList<string> parameterNames;

      internal SameFunctionSignature(string name, FSharpList<string> parameterNames)
      {
        this.name = name;
        this.parameterNames = parameterNames;
      }

      internal bool Invoke(Functions.functionItem function)
      {
        // Two functions match on name and number of parameters only, so f(a, b) and f(x, y) have
        // the same signature.
        return string.Equals(function.funcName, this.name) && function.paramCount == this.parameterNames.Length;
      }
    }

    [Serializable]
    internal class FunctionDefined : FSharpFunc<Unit, value>
    {
      internal FunctionDefined()
      {
      }

      public override value Invoke(Unit unitVar)
      {
        return value.RNone;
      }
    }

    [Serializable]
    internal class ParameterNamed : FSharpFunc<Functions.parameterItem, bool>
    {
      public string name;

      internal ParameterNamed(string name)
      {
        this.name = name;
      }

      public override bool Invoke(Functions.parameterItem parameter)
      {
        // Ordinal name comparison, so names that differ only in case do not match.
        return string.Equals(parameter.paramName, this.name);
      }
    }

    /// <summary>
    /// The function called by name with the given number of arguments: one of that many
    /// parameters first, else one taking any number.
    /// </summary>
    internal static Functions.functionItem FindFunction(Evaluator ev, string name, int count)
    {
      // Scans ev.functions in order: a function with the exact parameter count is returned at
      // once, and the first one taking any number (paramCount -1) is kept as the fallback. With
      // f(-1) listed before f(2), f(1, 2) finds f(2) and f(1, 2, 3) finds f(-1); with neither, the
      // result is null.
      Functions.functionItem variadic = null;
      foreach (Functions.functionItem function in ev.functions)
      {
        if (!string.Equals(function.funcName, name))
          continue;
        if (function.paramCount == count)
          return function;
        if (function.paramCount == -1 && variadic == null)
          variadic = function;
      }
      return variadic;
    }

    internal static value CallFunction(Evaluator ev, expression_block e, string lineId, expression.Func call)
    {
      Functions.functionItem function = FindFunction(ev, call.Item1, call.Item2.Length);
      if (function == null)
      {
        // The name becomes the exception's message, which ReportExpressionError shows as an
        // undefined function; Evaluate wraps the exception in Expression with the call's position.
        throw new InvalidOperationException(call.Item1);
      }
      List<Functions.parameterItem> parameters = new List<Functions.parameterItem>();
      FSharpList<string> names = function.paramNames;
      foreach (expression_block argument in call.Item2)
      {
        // Positional arguments take paramNames in order, and arguments past the end of the names,
        // as in a call to a function taking any number, get an empty name. With names [a, b] and
        // three arguments, the third is named empty.
        string name = names.IsEmpty ? string.Empty : names.Head;
        if (!names.IsEmpty)
          names = names.Tail;
        // Arguments are evaluated left to right, each with its own position, before any optional
        // parameter.
        parameters.Add(new Functions.parameterItem(name, Evaluate(ev, argument, lineId), argument.StartId, argument.EndId));
      }
      foreach (Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>> optional in function.optionalParams)
      {
        Tuple<string, Guid, Guid, expression_block> given = null;
        // A named argument is matched by ordinal name; if the same name is given twice the last
        // one wins, and names with no matching optional parameter are not looked at.
        foreach (Tuple<string, Guid, Guid, expression_block> argument in call.Item3)
        {
          if (string.Equals(argument.Item1, optional.Item1))
            given = argument;
        }
        // A default sees the positional arguments and the optional ones already added, so each
        // default can use the parameters listed before it.
        value parameterValue = given != null
          ? Evaluate(ev, given.Item4, lineId)
          : FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator>.InvokeFast(optional.Item4, ListModule.OfSeq(parameters), ev);
        // A given argument keeps its own position; a default uses the positions stored with the
        // optional parameter.
        Guid start = given != null ? given.Item2 : optional.Item2;
        Guid end = given != null ? given.Item3 : optional.Item3;
        parameters.Add(new Functions.parameterItem(optional.Item1, parameterValue, start, end));
      }
      // The body receives all parameters: positional ones first, then every optional one in the
      // order the function lists them.
      return FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator>.InvokeFast(function.bodyFunc, ListModule.OfSeq(parameters), ev);
    }

    #endregion

    #region Control statements

    internal static bool IsTrue(value condition, expression_block e)
    {
      value.RNumber number = condition as value.RNumber;
      if (number == null)
      {
        throw new Expression(e.StartId, e.EndId, new NotScalar());
      }
      // Any nonzero number is true and units are ignored: 0.5 and -3 are true, 0 is false, and NaN
      // is true because NaN != 0.
      return number.Item1 != 0.0;
    }

    [Serializable]
    internal class IfThenStatement : FSharpFunc<Unit, value>
    {
      public Evaluator ev;
      public statement_line line;
      public expression_block condition;
      public FSharpFunc<Unit, value> compiledCondition;
      public FSharpFunc<Unit, value> thenBlock;

      internal IfThenStatement(Evaluator ev, statement_line line, expression_block condition, FSharpFunc<Unit, value> compiledCondition, FSharpFunc<Unit, value> thenBlock)
      {
        this.ev = ev;
        this.line = line;
        this.condition = condition;
        this.compiledCondition = compiledCondition;
        this.thenBlock = thenBlock;
      }

      public override value Invoke(Unit unitVar)
      {
        if (IsTrue(this.compiledCondition.Invoke(null), this.condition))
          return this.thenBlock.Invoke(null);
        // No else branch: a false condition gives RNone.
        return value.RNone;
      }
    }

    [Serializable]
    internal class IfThenElseStatement : FSharpFunc<Unit, value>
    {
      public Evaluator ev;
      public statement_line line;
      public expression_block condition;
      public FSharpFunc<Unit, value> compiledCondition;
      public FSharpFunc<Unit, value> thenBlock;
      public FSharpFunc<Unit, value> elseBlock;

      internal IfThenElseStatement(Evaluator ev, statement_line line, expression_block condition, FSharpFunc<Unit, value> compiledCondition, FSharpFunc<Unit, value> thenBlock, FSharpFunc<Unit, value> elseBlock)
      {
        this.ev = ev;
        this.line = line;
        this.condition = condition;
        this.compiledCondition = compiledCondition;
        this.thenBlock = thenBlock;
        this.elseBlock = elseBlock;
      }

      public override value Invoke(Unit unitVar)
      {
        if (IsTrue(this.compiledCondition.Invoke(null), this.condition))
          return this.thenBlock.Invoke(null);
        return this.elseBlock.Invoke(null);
      }
    }

    internal static value.RNumber GetNumber(value x, expression_block e)
    {
      value.RNumber number = x as value.RNumber;
      if (number == null)
      {
        throw new Expression(e.StartId, e.EndId, new NotScalar());
      }
      return number;
    }

    /// <summary>
    /// for counter := from to to step step: the counter takes the units of from; exit for leaves
    /// the loop.
    /// </summary>
    [Serializable]
    internal class ForStatement : FSharpFunc<Unit, value>
    {
      public Evaluator ev;
      public expression_block step;
      public expression_block from;
      public expression_block to;
      public string variable;
      public FSharpFunc<Unit, value> compiledFrom;
      public FSharpFunc<Unit, value> compiledTo;
      public FSharpFunc<Unit, value> compiledStep;
      public FSharpFunc<Unit, value> body;

      internal ForStatement(Evaluator ev, expression_block step, expression_block from, expression_block to, string variable, FSharpFunc<Unit, value> compiledFrom, FSharpFunc<Unit, value> compiledTo, FSharpFunc<Unit, value> compiledStep, FSharpFunc<Unit, value> body)
      {
        this.ev = ev;
        this.step = step;
        this.from = from;
        this.to = to;
        this.variable = variable;
        this.compiledFrom = compiledFrom;
        this.compiledTo = compiledTo;
        this.compiledStep = compiledStep;
        this.body = body;
      }

      public override value Invoke(Unit unitVar)
      {
        // from, to and step are each evaluated once, in that order, before the loop, so changes in
        // the body to the variables they use do not move the bounds.
        value.RNumber first = GetNumber(this.compiledFrom.Invoke(null), this.from);
        value.RNumber last = GetNumber(this.compiledTo.Invoke(null), this.to);
        value.RNumber increment = GetNumber(this.compiledStep.Invoke(null), this.step);
        try
        {
          // from and to must have equal units; a mismatch is reported at the to expression.
          Units.CheckEqualUnits(first.Item2, last.Item2, this.to.StartId, this.to.EndId);
        }
        catch (InvalidParameterType e)
        {
          // CheckEqualUnits may raise InvalidParameterType, whose own positions and cause are
          // kept.
          throw new Expression(e.Data0, e.Data1, e.Data2);
        }
        catch (IncorrectUnits e)
        {
          throw new Expression(this.to.StartId, this.to.EndId, e);
        }
        value result = value.RNone;
        // One scope holds the counter for the whole loop; it is removed in finally, also after
        // exit for or an error.
        this.ev.scopeManager.add_scope();
        try
        {
          // The sign of step picks the direction: step ≥ 0 counts up while counter ≤ to, and a
          // negative step counts down while counter ≥ to. From 1 to 2 step 0.5 runs 1, 1.5, 2;
          // from 3 to 1 step -1 runs 3, 2, 1; from 3 to 1 step 1 runs no pass and gives RNone.
          for (double counter = first.Item1; increment.Item1 >= 0.0 ? counter <= last.Item1 : counter >= last.Item1; counter += increment.Item1)
          {
            // Each pass sets the counter anew from the local double, with the units of from, so
            // assigning to it in the body does not change the next value.
            this.ev.scopeManager.scope.SetVariable(this.variable, value.NewRNumber(counter, first.Item2));
            result = this.body.Invoke(null);
          }
        }
        catch (BreakLoop)
        {
        }
        finally
        {
          this.ev.scopeManager.remove_scope();
        }
        // After exit for, result is the value of the last complete pass, or RNone if none
        // finished.
        return result;
      }
    }

    [Serializable]
    internal class WhileStatement : FSharpFunc<Unit, value>
    {
      public Evaluator ev;
      public expression_block condition;
      public FSharpFunc<Unit, value> compiledCondition;
      public FSharpFunc<Unit, value> body;

      internal WhileStatement(Evaluator ev, expression_block condition, FSharpFunc<Unit, value> compiledCondition, FSharpFunc<Unit, value> body)
      {
        this.ev = ev;
        this.condition = condition;
        this.compiledCondition = compiledCondition;
        this.body = body;
      }

      public override value Invoke(Unit unitVar)
      {
        value result = value.RNone;
        try
        {
          // The condition is evaluated before each pass and must be a number every time.
          while (IsTrue(this.compiledCondition.Invoke(null), this.condition))
          {
            // Checked on each pass, so a while loop stops once the provider reports IsAborted;
            // Evaluate rethrows BreakProgram unchanged.
            if (this.ev.provider.IsAborted)
              throw new BreakProgram();
            result = this.body.Invoke(null);
          }
        }
        catch (BreakLoop)
        {
        }
        return result;
      }
    }

    [Serializable]
    internal class BreakStatement : FSharpFunc<Unit, value>
    {
      internal BreakStatement()
      {
      }

      public override value Invoke(Unit unitVar)
      {
        // ForStatement and WhileStatement catch BreakLoop and end their loop; Evaluate rethrows it
        // unchanged on the way.
        throw new BreakLoop();
      }
    }

    [Serializable]
    internal class ContinueStatement : FSharpFunc<Unit, value>
    {
      internal ContinueStatement()
      {
      }

      public override value Invoke(Unit unitVar)
      {
        return value.RNone;
      }
    }

    /// <summary>
    /// A drawing block: its statements draw on a new drawing, which is the block's value.
    /// </summary>
    [Serializable]
    internal class DrawingStatement : FSharpFunc<Unit, value>
    {
      public Evaluator ev;
      public FSharpFunc<Unit, value> body;

      internal DrawingStatement(Evaluator ev, FSharpFunc<Unit, value> body)
      {
        this.ev = ev;
        this.body = body;
      }

      public override value Invoke(Unit unitVar)
      {
        // A new drawing for each run of the block. It is pushed on currentDrawing while the body
        // runs and popped in finally, so after a nested drawing block, even a failing one, the
        // enclosing drawing is back on top.
        IDrawing drawing = FactoryLibrary.Factory<IDrawingFactory>().Drawing();
        this.ev.currentDrawing.Push(drawing);
        try
        {
          this.body.Invoke(null);
        }
        finally
        {
          this.ev.currentDrawing.Pop();
        }
        // The body's own value is dropped; the block's value is the drawing.
        return value.NewRDrawing(drawing);
      }
    }

    #endregion

    #region Expressions

    internal static FSharpFunc<Unit, value> CompileExpression(Evaluator ev, expression_block e, string lineId)
    {
      // Nothing is precomputed: the expression tree is walked again on every invoke.
      return new CompiledExpression(ev, e, lineId);
    }

    [Serializable]
    internal class CompiledExpression : FSharpFunc<Unit, value>
    {
      public Evaluator ev;
      public expression_block e;
      public string lineId;

      internal CompiledExpression(Evaluator ev, expression_block e, string lineId)
      {
        this.ev = ev;
        this.e = e;
        this.lineId = lineId;
      }

      public override value Invoke(Unit unitVar)
      {
        return Evaluate(this.ev, this.e, this.lineId);
      }
    }

    private static Tuple<Guid, Guid> Position(expression_block e)
    {
      return new Tuple<Guid, Guid>(e.StartId, e.EndId);
    }

    private static FSharpFunc<double, FSharpFunc<double, bool>> Numbers(Func<double, double, bool> f)
    {
      // Curried forms of the comparisons, as LogicalOperations takes them.
      return FSharpFunc<double, FSharpFunc<double, bool>>.FromConverter(a => FSharpFunc<double, bool>.FromConverter(b => f(a, b)));
    }

    private static FSharpFunc<string, FSharpFunc<string, bool>> Strings(Func<int, bool> f)
    {
      // Strings compare by ordinal code, so "B" < "a" because 'B' is 66 and 'a' is 97.
      return FSharpFunc<string, FSharpFunc<string, bool>>.FromConverter(a => FSharpFunc<string, bool>.FromConverter(b => f(string.CompareOrdinal(a, b))));
    }

    private static FSharpFunc<bool, FSharpFunc<bool, bool>> Booleans(Func<bool, bool, bool> f)
    {
      return FSharpFunc<bool, FSharpFunc<bool, bool>>.FromConverter(a => FSharpFunc<bool, bool>.FromConverter(b => f(a, b)));
    }

    /// <summary>
    /// The value of an expression. An error is raised as Expression with the position of the
    /// innermost part that failed.
    /// </summary>
    internal static value Evaluate(Evaluator ev, expression_block e, string lineId)
    {
      // Only the innermost failing part gets a position. Errors that already carry one
      // (Expression, UnknownVariable) and loop or program breaks pass through unchanged;
      // InvalidParameterType is rewritten with its own positions; any other exception is wrapped
      // with this expression's span. In 1 + f(x), a DivideByZeroException thrown by a built-in f
      // is wrapped with the span of f(x), and the sum's Evaluate passes it on unchanged.
      try
      {
        return EvaluateExpression(ev, e, lineId);
      }
      catch (Expression)
      {
        throw;
      }
      catch (UnknownVariable)
      {
        throw;
      }
      catch (BreakLoop)
      {
        throw;
      }
      catch (BreakProgram)
      {
        throw;
      }
      catch (InvalidParameterType ex)
      {
        throw new Expression(ex.Data0, ex.Data1, ex.Data2);
      }
      catch (Exception ex)
      {
        throw new Expression(e.StartId, e.EndId, ex);
      }
    }

    private static value EvaluateExpression(Evaluator ev, expression_block e, string lineId)
    {
      expression x = e.Expression;
      switch (x.Tag)
      {
        case expression.Tags.Num:
          // Number literals carry no units.
          return value.NewRNumber(((expression.Num)x).Item, Common.Units.UNone);
        case expression.Tags.Var:
        {
          string name = ((expression.Var)x).Item;
          Tuple<value, bool> variable = ev.TryGetLocalVariable(name);
          // An unset name raises UnknownVariable at the name's position.
          if (!variable.Item2)
            throw new UnknownVariable(name, e.StartId, e.EndId);
          return variable.Item1;
        }
        case expression.Tags.Text:
          return value.NewRString(((expression.Text)x).Item);
        case expression.Tags.Neg:
          return ev.neg(Evaluate(ev, ((expression.Neg)x).Item, lineId));
        case expression.Tags.Not:
        {
          expression_block operand = ((expression.Not)x).Item;
          // not gives 0 for a true operand and 1 for a false one: not 5 is 0, not 0 is 1.
          return value.NewRNumber(IsTrue(Evaluate(ev, operand, lineId), operand) ? 0.0 : 1.0, Common.Units.UNone);
        }
        case expression.Tags.Func:
          return CallFunction(ev, e, lineId, (expression.Func)x);
        case expression.Tags.Matrice:
        {
          expression.Matrice matrice = (expression.Matrice)x;
          List<value> items = new List<value>();
          foreach (expression_block item in matrice.Item3)
            items.Add(Evaluate(ev, item, lineId));
          // Elements are evaluated in the order listed, which is row by row.
          return value.NewRMatrice(matrice.Item1, matrice.Item2, ListModule.OfSeq(items));
        }
        case expression.Tags.MatriceElement:
        {
          expression.MatriceElement element = (expression.MatriceElement)x;
          value matrix = Evaluate(ev, element.Item1, lineId);
          value.RMatrice m = matrix as value.RMatrice;
          if (m == null)
            throw new Expression(element.Item1.StartId, element.Item1.EndId, new NotMatrix());
          // Indices are one-based and bounded by the row and column counts; in a 2×3 matrix, [m,
          // 2, 3] gives row 1, column 2 and element 1 * 3 + 2 = 5, the last.
          int row = Index(Evaluate(ev, element.Item2, lineId), element.Item2, m.Item1);
          int column = Index(Evaluate(ev, element.Item3, lineId), element.Item3, m.Item2);
          // ListModule.Item walks the list from its head, so the cost grows with the index.
          return ListModule.Item(row * m.Item2 + column, m.Item3);
        }
        case expression.Tags.AssignMatriceElement:
          return AssignElement(ev, lineId, (expression.AssignMatriceElement)x);
        case expression.Tags.Summation:
        {
          expression.Summation sum = (expression.Summation)x;
          return Series(ev, lineId, sum.Item1, sum.Item2, sum.Item3, sum.Item4, true);
        }
        case expression.Tags.Production:
        {
          expression.Production product = (expression.Production)x;
          return Series(ev, lineId, product.Item1, product.Item2, product.Item3, product.Item4, false);
        }
        case expression.Tags.Column:
        {
          expression.Column column = (expression.Column)x;
          value.RMatrice m = Evaluate(ev, column.Item1, lineId) as value.RMatrice;
          if (m == null)
            throw new Expression(column.Item1.StartId, column.Item1.EndId, new NotMatrix());
          // The column index is checked against the column count, and the result is a rows×1
          // matrix; for a 3×2 matrix and column 2, j = 1 picks elements 1, 3 and 5.
          int j = Index(Evaluate(ev, column.Item2, lineId), column.Item2, m.Item2);
          value[] items = ListModule.ToArray(m.Item3);
          List<value> result = new List<value>();
          for (int i = 0; i < m.Item1; i++)
            result.Add(items[i * m.Item2 + j]);
          return value.NewRMatrice(m.Item1, 1, ListModule.OfSeq(result));
        }
      }

      // Every tag not handled above is treated as a binary operator whose first two fields are its
      // operands.
      expression_block left;
      expression_block right;
      BinaryOperands(x, out left, out right);
      // Both operands are evaluated, left before right, before the operator is applied, so and and
      // or always evaluate both sides.
      value a = Evaluate(ev, left, lineId);
      value b = Evaluate(ev, right, lineId);
      Tuple<Guid, Guid> pa = Position(left);
      Tuple<Guid, Guid> pb = Position(right);
      switch (x.Tag)
      {
        case expression.Tags.Add:
          return ev.add(a, pa, b, pb);
        case expression.Tags.Sub:
          return ev.sub(a, pa, b, pb);
        case expression.Tags.Prod:
          return ev.mul(a, pa, b, pb);
        case expression.Tags.Frac:
          return ev.div(a, b);
        case expression.Tags.Equal:
          return LogicalOperations.equal(a, pa, b, pb, Numbers((p, q) => p == q), Strings(c => c == 0));
        case expression.Tags.NotEqual:
          return LogicalOperations.equal(a, pa, b, pb, Numbers((p, q) => p != q), Strings(c => c != 0));
        case expression.Tags.GreaterThan:
          return LogicalOperations.compare(a, pa, b, pb, Numbers((p, q) => p > q), Strings(c => c > 0));
        case expression.Tags.LessThan:
          return LogicalOperations.compare(a, pa, b, pb, Numbers((p, q) => p < q), Strings(c => c < 0));
        case expression.Tags.GreaterThanOrEqual:
          return LogicalOperations.compare(a, pa, b, pb, Numbers((p, q) => p >= q), Strings(c => c >= 0));
        case expression.Tags.LessThanOrEqual:
          return LogicalOperations.compare(a, pa, b, pb, Numbers((p, q) => p <= q), Strings(c => c <= 0));
        case expression.Tags.And:
          return LogicalOperations.logical(a, pa, b, pb, Booleans((p, q) => p && q));
        case expression.Tags.Or:
          return LogicalOperations.logical(a, pa, b, pb, Booleans((p, q) => p || q));
        // Every binary tag not listed above ends here and is computed as the exclusive or of the
        // two truth values.
        default:
          return LogicalOperations.logical(a, pa, b, pb, Booleans((p, q) => p ^ q));
      }
    }

    private static void BinaryOperands(expression x, out expression_block left, out expression_block right)
    {
      // Relies on the case's Fields putting the left operand first and the right one second.
      object[] fields = x.Fields();
      left = (expression_block)fields[0];
      right = (expression_block)fields[1];
    }

    /// <summary>
    /// A one-based index within 1..count, as a zero-based one.
    /// </summary>
    private static int Index(value index, expression_block e, int count)
    {
      value.RNumber number = GetNumber(index, e);
      // The cast truncates, and comparing back rejects fractions: 2.5 becomes 2, which differs
      // from 2.5 and fails, while 3 with count 3 gives 2.
      int i = (int)number.Item1;
      if (i != number.Item1 || i < 1 || i > count)
        throw new Expression(e.StartId, e.EndId, new IndexOutOfRangeException());
      return i - 1;
    }

    /// <summary>
    /// [m, i, j] := v: sets one element; the matrix grows to hold it, new elements being 0.
    /// </summary>
    private static value AssignElement(Evaluator ev, string lineId, expression.AssignMatriceElement x)
    {
      value.RNumber rowNumber = GetNumber(Evaluate(ev, x.Item2, lineId), x.Item2);
      value.RNumber columnNumber = GetNumber(Evaluate(ev, x.Item3, lineId), x.Item3);
      int row = (int)rowNumber.Item1;
      int column = (int)columnNumber.Item1;
      // Only a lower bound is checked: larger indices grow the matrix instead of failing.
      if (row != rowNumber.Item1 || row < 1)
        throw new Expression(x.Item2.StartId, x.Item2.EndId, new IndexOutOfRangeException());
      if (column != columnNumber.Item1 || column < 1)
        throw new Expression(x.Item3.StartId, x.Item3.EndId, new IndexOutOfRangeException());
      // The value block is compiled on each evaluation and run unpublished, so its errors reach
      // this line; it runs before the old matrix is read, so it sees the matrix as it was.
      BlockStatement body = (BlockStatement)CompileBlock(ev, x.Item4);
      body.publish = false;
      value element = body.Invoke(null);
      Tuple<value, bool> old = ev.TryGetLocalVariable(x.Item1);
      // A variable that is unset or not a matrix is replaced by a new matrix of just row × column
      // elements.
      value.RMatrice m = old.Item2 ? old.Item1 as value.RMatrice : null;
      int rows = m == null ? row : Math.Max(m.Item1, row);
      int columns = m == null ? column : Math.Max(m.Item2, column);
      value[] oldItems = m == null ? new value[0] : ListModule.ToArray(m.Item3);
      value[] items = new value[rows * columns];
      for (int i = 0; i < rows; i++)
      {
        for (int j = 0; j < columns; j++)
        {
          // Old elements keep their row and column, and the rest are unitless 0; setting [m, 3, 1]
          // := 7 on a 2×2 m gives a 3×2 matrix with 7 at index 2 * 2 + 0 = 4 and 0 at index 5.
          items[i * columns + j] = m != null && i < m.Item1 && j < m.Item2
            ? oldItems[i * m.Item2 + j]
            : value.NewRNumber(0.0, Common.Units.UNone);
        }
      }
      items[(row - 1) * columns + column - 1] = element;
      // Stored in the current scope; the assignment's value is the element, not the matrix.
      ev.scopeManager.scope.SetVariable(x.Item1, value.NewRMatrice(rows, columns, ListModule.OfArray(items)));
      return element;
    }

    /// <summary>
    /// Σ or Π of the body over counter = from..to in steps of 1; an empty range gives 0 or 1.
    /// </summary>
    private static value Series(Evaluator ev, string lineId, string counter, expression_block from, expression_block to, expression_block body, bool sum)
    {
      value.RNumber first = GetNumber(Evaluate(ev, from, lineId), from);
      value.RNumber last = GetNumber(Evaluate(ev, to, lineId), to);
      Tuple<Guid, Guid> position = Position(body);
      value result = null;
      ev.scopeManager.add_scope();
      try
      {
        // The counter steps by 1 while it is ≤ to: from 1 to 3 gives 1, 2, 3, from 1.5 to 3 gives
        // 1.5, 2.5, and from 3 to 1 runs no term.
        for (double i = first.Item1; i <= last.Item1; i += 1.0)
        {
          // The counter lives in a scope of its own, removed in finally, and takes the units of
          // from.
          ev.scopeManager.scope.SetForceVariable(counter, value.NewRNumber(i, first.Item2));
          value term = Evaluate(ev, body, lineId);
          if (result == null)
            result = term;
          else
            result = sum ? ev.add(result, position, term, position) : ev.mul(result, position, term, position);
        }
      }
      finally
      {
        ev.scopeManager.remove_scope();
      }
      return result ?? value.NewRNumber(sum ? 0.0 : 1.0, Common.Units.UNone);
    }

    #endregion

    #region Messages

    private static string UnitsText(Dictionary<SellaVan.Core.Common.Unit, double> units)
    {
      string text = string.Empty;
      foreach (KeyValuePair<SellaVan.Core.Common.Unit, double> unit in units)
      {
        // Each unit's text follows the previous one with no separator; a power of 1 shows the bare
        // unit, and any other power is shown as its invariant number in superscript, so a power of
        // -1 appends superscript "-1".
        text += unit.Value == 1.0 ? unit.Key.asString : unit.Key.asString + StrAuxModule.superscript(unit.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
      }
      return text;
    }

    /// <summary>
    /// Reports an expression error on its line with the message of its cause.
    /// </summary>
    internal static void ReportExpressionError(Evaluator ev, string id, Guid start, Guid end, Exception cause)
    {
      CoreMessage message;
      // InvalidParameterType carries its own positions and cause, so the cause is reported at
      // those positions instead of start and end.
      if (cause is InvalidParameterType)
      {
        InvalidParameterType inner = (InvalidParameterType)cause;
        ReportExpressionError(ev, id, inner.Data0, inner.Data1, inner.Data2);
        return;
      }
      // The tests run in this order and the first match wins, so a cause that is an instance of
      // two listed types gets the earlier message. Any InvalidOperationException, such as
      // CallFunction's unknown name, shows as an undefined function named by its message.
      // NoDrawing has no positions, only the drawing name.
      if (cause is UnknownVariable)
        message = new ErrorUndefinedVariable(id, start, end, ((UnknownVariable)cause).Data0);
      else if (cause is NotScalarOrMatrix)
        message = new ErrorNotScalarOrMatrix(id, start, end);
      else if (cause is NotScalar)
        message = new ErrorNotScalar(id, start, end);
      else if (cause is NotMatrix)
        message = new ErrorNotMatrix(id, start, end);
      else if (cause is NotVector)
        message = new ErrorNotVector(id, start, end);
      else if (cause is NotMatrixOfScalarElements)
        message = new ErrorNotMatrixOfScalarElements(id, start, end);
      else if (cause is NotAscendingOrder)
        message = new ErrorNotAscendingOrder(id, start, end);
      else if (cause is WrongArraysDimension)
        message = new ErrorWrongArraysDimension(id, start, end);
      else if (cause is DivideByZeroException)
        message = new ErrorDivideByZero(id, start, end);
      else if (cause is IndexOutOfRangeException)
        message = new ErrorIndexOutOfRange(id, start, end);
      else if (cause is NotComparable)
        message = new ErrorNotComparable(id, start, end);
      else if (cause is NotString)
        message = new ErrorNotString(id, start, end);
      else if (cause is IncorrectNumberFormat)
        message = new ErrorIncorrectNumberFormat(id, start, end);
      else if (cause is IncorrectUnits)
        message = new ErrorIncorrectUnits(id, start, end, UnitsText(((IncorrectUnits)cause).Data1), UnitsText(((IncorrectUnits)cause).Data0));
      else if (cause is InvalidOperationException)
        message = new ErrorUndefinedFunction(id, start, end, cause.Message);
      else if (cause is NoDrawing)
        message = new ErrorMissingDrawingBegin(id, ((NoDrawing)cause).Data0);
      else if (cause is InvalidColor)
        message = new ErrorInvalidColor(id, start, end, ((InvalidColor)cause).Data0);
      else if (cause is InvalidStrokeThickness)
        message = new ErrorInvalidStrokeThickness(id, start, end, ((InvalidStrokeThickness)cause).Data0);
      else if (cause is InvalidArrowhead)
        message = new ErrorInvalidArrowhead(id, start, end, ((InvalidArrowhead)cause).Data0);
      else if (cause is InvalidDash)
        message = new ErrorInvalidDash(id, start, end, ((InvalidDash)cause).Data0);
      else if (cause is InvalidDotSep)
        message = new ErrorInvalidDotSep(id, start, end, ((InvalidDotSep)cause).Data0);
      else if (cause is InvalidFontName)
        message = new ErrorInvalidFontName(id, start, end, ((InvalidFontName)cause).Data0);
      else if (cause is InvalidFontSize)
        message = new ErrorInvalidFontSize(id, start, end, ((InvalidFontSize)cause).Data0);
      else if (cause is InvalidFontStyle)
        message = new ErrorInvalidFontStyle(id, start, end, ((InvalidFontStyle)cause).Data0);
      else if (cause is InvalidLineStyle)
        message = new ErrorInvalidLineStyle(id, start, end, ((InvalidLineStyle)cause).Data0);
      else if (cause is InvalidArrowScale)
        message = new ErrorInvalidArrowScale(id, start, end, ((InvalidArrowScale)cause).Data0);
      else if (cause is DatabaseError)
        message = new ErrorDatabase(id, start, end, ((DatabaseError)cause).Data0);
      else
        message = new ErrorUnknown(id, start, end);
      // One message per call, raised on the evaluator's runtimeError.
      ev.runtimeError.Trigger(message);
    }

    #endregion
  }
}
