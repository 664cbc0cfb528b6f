/*
 * Compiles a parsed statement_block into one closure per line and then runs those closures in
 * order. Each line's result is published through CalculatedValue, and each reported failure goes
 * through RuntimeError. Variables live in the ScopeManager. The stack of parameter lists lets an
 * active function call's parameters shadow scope variables during lookup, and the drawing stack
 * supplies the current drawing. neg, add, sub, mul and div dispatch on the value variant (a number
 * with units, a matrix, or a string) and enforce unit and dimension rules. initialize resets the
 * scope and loads built-in variables and functions before a program is evaluated.
 */
namespace SellaVan.Core
{
  using System;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Control;
  using SellaVan.Core.Common;
  using SellaVan.Common.Calculator;
  using SellaVan.Common.Drawing;
  using System.Collections.Generic;
  using SellaVan.Common.Utils;
  using Formulas;
  using Unit = Microsoft.FSharp.Core.Unit;
  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public partial class Evaluator : SellaVan.Core.Common.IEvaluator
  {
    /// <summary>
    /// Only its IsAborted flag is read here, once before each statement in run_statement.
    /// </summary>
    internal SellaVan.Common.Calculator.ICalculationWorker provider;
    /// <summary>
    /// A ref cell that holds this instance; it is created empty and filled in the constructor.
    /// </summary>
    internal FSharpRef<Evaluator> @this;
    internal FSharpEvent<Tuple<string, SellaVan.Core.Common.value>> calculatedValue;
    internal FSharpEvent<SellaVan.Common.Utils.CoreMessages.CoreMessage> runtimeError;
    /// <summary>
    /// Holds the built-in functions loaded by init_functions, followed by functions defined by the
    /// program while it is being compiled.
    /// </summary>
    internal List<Functions.functionItem> functions;
    /// <summary>
    /// Only the top list is consulted by TryGetLocalVariable; an empty stack means no parameters
    /// are in scope.
    /// </summary>
    internal Stack<FSharpList<Functions.parameterItem>> stack;
    /// <summary>
    /// getDrawing reads only the top entry and throws when the stack is empty.
    /// </summary>
    internal Stack<SellaVan.Common.Drawing.IDrawing> currentDrawing;
    internal ScopeManager scopeManager;
    public Evaluator(SellaVan.Common.Calculator.ICalculationWorker provider)
    {
      this.@this = new FSharpRef<Evaluator>(null);
      this.provider = provider;
      // The cell is filled only after provider is set, so the object it refers to is already
      // initialised at that point.
      this.@this.contents = this;
      this.calculatedValue = new FSharpEvent<Tuple<string, SellaVan.Core.Common.value>>();
      this.runtimeError = new FSharpEvent<SellaVan.Common.Utils.CoreMessages.CoreMessage>();
      this.functions = new List<Functions.functionItem>();
      this.stack = new Stack<FSharpList<Functions.parameterItem>>();
      this.currentDrawing = new Stack<SellaVan.Common.Drawing.IDrawing>();
      this.scopeManager = new ScopeManager();
    }
    /// <summary>
    /// Each read returns a new function object bound to this evaluator.
    /// </summary>
    public FSharpFunc<Unit, Unit> Initialize
    {
      get
      {
        return new EvaluatorHelpers.InitializeFunc(this);
      }
    }
    public FSharpFunc<SellaVan.Core.Common.statement_block, Unit> Evaluate
    {
      get
      {
        return new EvaluatorHelpers.EvaluateFunc(this);
      }
    }
    /// <summary>
    /// Publish exposes only subscription; the event is raised by run_statement when a line
    /// completes.
    /// </summary>
    public IEvent<FSharpHandler<Tuple<string, SellaVan.Core.Common.value>>, Tuple<string, SellaVan.Core.Common.value>> CalculatedValue
    {
      get
      {
        return this.calculatedValue.Publish;
      }
    }
    public IEvent<FSharpHandler<SellaVan.Common.Utils.CoreMessages.CoreMessage>, SellaVan.Common.Utils.CoreMessages.CoreMessage> RuntimeError
    {
      get
      {
        return this.runtimeError.Publish;
      }
    }
    /// <summary>
    /// Delegates to getDrawing, so it throws InvalidParameterType when no drawing is active.
    /// </summary>
    SellaVan.Common.Drawing.IDrawing SellaVan.Core.Common.IEvaluator.drawing()
    {
      return this.getDrawing();
    }
    [CompilationArgumentCounts(new int[] {1, 1, 1})]
    SellaVan.Core.Common.value SellaVan.Core.Common.IEvaluator.get_variable(string name, Guid startId, Guid endId)
    {
      // Reads the scope directly and skips the parameter stack, unlike try_get_variable.
      return this.scopeManager.scope.GetVariable(name, startId, endId);
    }
    Tuple<SellaVan.Core.Common.value, bool> SellaVan.Core.Common.IEvaluator.try_get_variable(string name)
    {
      return this.TryGetLocalVariable(name);
    }
    /// <summary>
    /// Looks in the top parameter list first and falls back to the scope when the stack is empty or
    /// the name is absent. For example, inside a call whose top list binds x to 2, looking up "x"
    /// gives (2, true) even if the scope also holds an x.
    /// </summary>
    internal Tuple<SellaVan.Core.Common.value, bool> TryGetLocalVariable(string name)
    {
      FSharpOption<Functions.parameterItem> parameter;
      switch (this.stack.Count) {
      case 0:
        parameter = null;
        break;
      default:
        // The top list is only peeked, not popped, so a lookup never changes the call stack.
        parameter = ListModule.TryFind(new EvaluatorHelpers.ParameterNamed(name), this.stack.Peek());
        break;
      }
      if (parameter == null) {
        return this.scopeManager.scope.TryGetVariable(name);
      }
      return new Tuple<SellaVan.Core.Common.value, bool>(parameter.Value.paramValue, true);
    }
    /// <summary>
    /// Negates a number and keeps its units, so 3 with unit m becomes -3 with m. A matrix is mapped
    /// element by element, and any other value throws NotScalarOrMatrix.
    /// </summary>
    internal SellaVan.Core.Common.value neg(SellaVan.Core.Common.value x)
    {
      if (x.IsRNumber) {
        SellaVan.Core.Common.value.RNumber rNumber = (SellaVan.Core.Common.value.RNumber)x;
        Dictionary<SellaVan.Core.Common.Unit, double> units = rNumber.Item2;
        double number = rNumber.Item1;
        return SellaVan.Core.Common.value.NewRNumber(-number, units);
      }
      else {
        if (x.IsRMatrice) {
          SellaVan.Core.Common.value.RMatrice rMatrice = (SellaVan.Core.Common.value.RMatrice)x;
          int rows = rMatrice.Item1;
          int columns = rMatrice.Item2;
          FSharpList<SellaVan.Core.Common.value> elements = rMatrice.Item3;
          return SellaVan.Core.Common.value.NewRMatrice(rows, columns, ListModule.Map(new EvaluatorHelpers.NegateElement(this), elements));
        }
        else {
          throw new NotScalarOrMatrix();
        }
      }
    }
    /// <summary>
    /// px and py are the Guid position pairs of the left and right operands, used for error
    /// reporting. Number plus number needs equal units and keeps the left units. A number and a
    /// string concatenate only when the number has no unit, and two strings concatenate. Two
    /// matrices need identical shapes. Every other pairing ends in NotScalarOrMatrix.
    /// </summary>
    [CompilationArgumentCounts(new int[] {2, 2})]
    internal SellaVan.Core.Common.value add(SellaVan.Core.Common.value x, Tuple<Guid, Guid> px, SellaVan.Core.Common.value y, Tuple<Guid, Guid> py)
    {
      if (x.IsRNumber) {
        SellaVan.Core.Common.value.RNumber left = (SellaVan.Core.Common.value.RNumber)x;
        if (y.IsRNumber) {
          SellaVan.Core.Common.value.RNumber right = (SellaVan.Core.Common.value.RNumber)y;
          // The unit mismatch is reported at the right operand's position (py).
          Units.CheckEqualUnits(left.Item2, right.Item2, py.Item1, py.Item2);
          // Example: 2 m + 3 m gives 5 with the left operand's unit dictionary, m.
          return SellaVan.Core.Common.value.NewRNumber(left.Item1 + right.Item1, left.Item2);
        }
        if (y.IsRMatrice) {
          SellaVan.Core.Common.value.RMatrice matrix = (SellaVan.Core.Common.value.RMatrice)y;
          return SellaVan.Core.Common.value.NewRMatrice(matrix.Item1, matrix.Item2, ListModule.Map(new EvaluatorHelpers.AddScalarToElement(this, px, py, x), matrix.Item3));
        }
        if (y.IsRString) {
          SellaVan.Core.Common.value.RString text = (SellaVan.Core.Common.value.RString)y;
          // The number must be unitless. For example, 2 + "a" gives the string "2a".
          Units.CheckNoneUnit(left.Item2, px.Item1, px.Item2);
          return SellaVan.Core.Common.value.NewRString(left.Item1.ToString() + text.Item);
        }
      }
      else if (x.IsRMatrice) {
        SellaVan.Core.Common.value.RMatrice left = (SellaVan.Core.Common.value.RMatrice)x;
        if (y.IsRNumber) {
          return SellaVan.Core.Common.value.NewRMatrice(left.Item1, left.Item2, ListModule.Map(new EvaluatorHelpers.AddElementToScalar(this, py, y), left.Item3));
        }
        if (y.IsRMatrice) {
          SellaVan.Core.Common.value.RMatrice right = (SellaVan.Core.Common.value.RMatrice)y;
          // Addition is element by element, so the rows and columns must both match.
          if (left.Item1 == right.Item1 && left.Item2 == right.Item2) {
            return SellaVan.Core.Common.value.NewRMatrice(left.Item1, left.Item2, ListModule.Map2(new EvaluatorHelpers.AddElements(this, px, py), left.Item3, right.Item3));
          }
          throw new WrongArraysDimension();
        }
      }
      else if (x.IsRString) {
        SellaVan.Core.Common.value.RString left = (SellaVan.Core.Common.value.RString)x;
        if (y.IsRNumber) {
          SellaVan.Core.Common.value.RNumber right = (SellaVan.Core.Common.value.RNumber)y;
          Units.CheckNoneUnit(right.Item2, py.Item1, py.Item2);
          return SellaVan.Core.Common.value.NewRString(left.Item + right.Item1.ToString());
        }
        if (y.IsRString) {
          SellaVan.Core.Common.value.RString right = (SellaVan.Core.Common.value.RString)y;
          return SellaVan.Core.Common.value.NewRString(left.Item + right.Item);
        }
      }
      // Reached by every unsupported combination, including a string with a matrix and a matrix
      // with a string.
      throw new NotScalarOrMatrix();
    }
    /// <summary>
    /// Follows the same rules as add but has no string case. The left position type is generic and
    /// is only passed on to the element helpers.
    /// </summary>
    [CompilationArgumentCounts(new int[] {2, 2})]
    internal SellaVan.Core.Common.value sub<TPosition>(SellaVan.Core.Common.value x, TPosition px, SellaVan.Core.Common.value y, Tuple<Guid, Guid> py)
    {
      if (x.IsRNumber) {
        SellaVan.Core.Common.value.RNumber left = (SellaVan.Core.Common.value.RNumber)x;
        if (y.IsRNumber) {
          SellaVan.Core.Common.value.RNumber right = (SellaVan.Core.Common.value.RNumber)y;
          // As in add, equal units are required and the error points at the right operand.
          Units.CheckEqualUnits(left.Item2, right.Item2, py.Item1, py.Item2);
          return SellaVan.Core.Common.value.NewRNumber(left.Item1 - right.Item1, left.Item2);
        }
        if (y.IsRMatrice) {
          SellaVan.Core.Common.value.RMatrice matrix = (SellaVan.Core.Common.value.RMatrice)y;
          return SellaVan.Core.Common.value.NewRMatrice(matrix.Item1, matrix.Item2, ListModule.Map(new EvaluatorHelpers.SubtractElementFromScalar<TPosition>(this, px, py, x), matrix.Item3));
        }
      }
      else if (x.IsRMatrice) {
        SellaVan.Core.Common.value.RMatrice left = (SellaVan.Core.Common.value.RMatrice)x;
        if (y.IsRNumber) {
          return SellaVan.Core.Common.value.NewRMatrice(left.Item1, left.Item2, ListModule.Map(new EvaluatorHelpers.SubtractScalarFromElement<TPosition>(this, px, py, y), left.Item3));
        }
        if (y.IsRMatrice) {
          SellaVan.Core.Common.value.RMatrice right = (SellaVan.Core.Common.value.RMatrice)y;
          // Subtraction is element by element and needs identical shapes; otherwise
          // WrongArraysDimension is thrown.
          if (left.Item1 == right.Item1 && left.Item2 == right.Item2) {
            return SellaVan.Core.Common.value.NewRMatrice(left.Item1, left.Item2, ListModule.Map2(new EvaluatorHelpers.SubtractElements<TPosition>(this, px, py), left.Item3, right.Item3));
          }
          throw new WrongArraysDimension();
        }
      }
      throw new NotScalarOrMatrix();
    }
    /// <summary>
    /// Number times number multiplies the values and combines the units with MultiplyUnits, with no
    /// equality check. A scalar and a matrix combine element by element in either order. Two
    /// matrices form a true matrix product.
    /// </summary>
    [CompilationArgumentCounts(new int[] {2, 2})]
    internal SellaVan.Core.Common.value mul(SellaVan.Core.Common.value x, Tuple<Guid, Guid> px, SellaVan.Core.Common.value y, Tuple<Guid, Guid> py)
    {
      if (x.IsRNumber) {
        SellaVan.Core.Common.value.RNumber left = (SellaVan.Core.Common.value.RNumber)x;
        if (y.IsRNumber) {
          SellaVan.Core.Common.value.RNumber right = (SellaVan.Core.Common.value.RNumber)y;
          return SellaVan.Core.Common.value.NewRNumber(left.Item1 * right.Item1, Units.MultiplyUnits(left.Item2, right.Item2));
        }
        if (y.IsRMatrice) {
          SellaVan.Core.Common.value.RMatrice matrix = (SellaVan.Core.Common.value.RMatrice)y;
          return SellaVan.Core.Common.value.NewRMatrice(matrix.Item1, matrix.Item2, ListModule.Map(new EvaluatorHelpers.MultiplyScalarByElement(this, px, py, x), matrix.Item3));
        }
      }
      else if (x.IsRMatrice) {
        SellaVan.Core.Common.value.RMatrice left = (SellaVan.Core.Common.value.RMatrice)x;
        if (y.IsRNumber) {
          return SellaVan.Core.Common.value.NewRMatrice(left.Item1, left.Item2, ListModule.Map(new EvaluatorHelpers.MultiplyElementByScalar(this, px, py, y), left.Item3));
        }
        if (y.IsRMatrice) {
          SellaVan.Core.Common.value.RMatrice right = (SellaVan.Core.Common.value.RMatrice)y;
          int rightColumns = right.Item2;
          int rightRows = right.Item1;
          int leftColumns = left.Item2;
          int leftRows = left.Item1;
          // A matrix product needs the left column count to equal the right row count. For
          // example, 2x3 times 3x4 gives a 2x4 result.
          if (leftColumns == rightRows) {
            // Builds leftRows*rightColumns elements by index. In the 2x3 by 3x4 example that is 8
            // elements, indices 0 to 7, each computed by MatrixProductElement from both element
            // lists.
            return SellaVan.Core.Common.value.NewRMatrice(leftRows, rightColumns, ListModule.Initialize(
            leftRows * rightColumns, new EvaluatorHelpers.MatrixProductElement(this, px, py, rightColumns, leftColumns, leftRows, right.Item3, left.Item3)));
          }
          throw new WrongArraysDimension();
        }
      }
      throw new NotScalarOrMatrix();
    }
    [CompilationArgumentCounts(new int[] {1, 1})]
    internal SellaVan.Core.Common.value div(SellaVan.Core.Common.value x, SellaVan.Core.Common.value y)
    {
      if (x.IsRNumber) {
        SellaVan.Core.Common.value.RNumber left = (SellaVan.Core.Common.value.RNumber)x;
        if (y.IsRNumber) {
          SellaVan.Core.Common.value.RNumber right = (SellaVan.Core.Common.value.RNumber)y;
          // Only an exact zero divisor is rejected. run_statement does not catch
          // DivideByZeroException, so it propagates out of run_statement.
          if (right.Item1 == 0d) {
            throw new DivideByZeroException();
          }
          // The units become the left units multiplied by the inverse of the right units. For
          // example, 6 m / 2 s gives 3 with m times the inverse of s.
          return SellaVan.Core.Common.value.NewRNumber(left.Item1 / right.Item1, Units.MultiplyUnits(left.Item2, Units.InversUnit(right.Item2)));
        }
        if (y.IsRMatrice) {
          SellaVan.Core.Common.value.RMatrice matrix = (SellaVan.Core.Common.value.RMatrice)y;
          return SellaVan.Core.Common.value.NewRMatrice(matrix.Item1, matrix.Item2, ListModule.Map(new EvaluatorHelpers.DivideScalarByElement(this, x), matrix.Item3));
        }
      }
      else if (x.IsRMatrice) {
        SellaVan.Core.Common.value.RMatrice left = (SellaVan.Core.Common.value.RMatrice)x;
        if (y.IsRNumber) {
          return SellaVan.Core.Common.value.NewRMatrice(left.Item1, left.Item2, ListModule.Map(new EvaluatorHelpers.DivideElementByScalar(this, y), left.Item3));
        }
      }
      throw new NotScalarOrMatrix();
    }
    /// <summary>
    /// Runs one compiled line and raises CalculatedValue with the line id and its result.
    /// UnknownVariable and Expression exceptions are turned into RuntimeError messages, and the
    /// line yields RNone so later lines still run. Any other exception, BreakProgram included,
    /// propagates to the caller.
    /// </summary>
    internal SellaVan.Core.Common.value run_statement(FSharpFunc<Unit, SellaVan.Core.Common.value> s, string id)
    {
      try {
        // The abort flag is checked before the closure is invoked, so an abort takes effect
        // between lines, not partway through one.
        if (this.provider.IsAborted) {
          throw new BreakProgram();
        }
        SellaVan.Core.Common.value value = s.Invoke(null);
        this.calculatedValue.Trigger(new Tuple<string, SellaVan.Core.Common.value>(id, value));
        return value;
      }
      catch (UnknownVariable e) {
        // The exception's fields are passed to the message in the order Data1, Data2, Data0.
        this.runtimeError.Trigger(new SellaVan.Common.Utils.CoreMessages.Expression.ErrorUndefinedVariable(id, e.Data1, e.Data2, e.Data0));
        return SellaVan.Core.Common.value.RNone;
      }
      catch (Expression e) {
        EvaluatorHelpers.ReportExpressionError(this, id, e.Data0, e.Data1, e.Data2);
        return SellaVan.Core.Common.value.RNone;
      }
    }
    /// <summary>
    /// Dispatches on the statement kind and compiles nested blocks and expressions once, returning
    /// a closure that evaluates the statement each time it is invoked. Function definitions are
    /// registered during compilation, not when the returned closure runs. A kind not matched by any
    /// branch is cast to Expr, which throws InvalidCastException if it is not one.
    /// </summary>
    internal FSharpFunc<Unit, SellaVan.Core.Common.value> compile_statament(statement_line s)
    {
      statement kind = s.Statament;
      if (kind.IsAssignVar) {
        statement.AssignVar assignVar = (statement.AssignVar)kind;
        FSharpFunc<Unit, SellaVan.Core.Common.value> body = EvaluatorHelpers.CompileBlock(this, assignVar.Item4);
        return new EvaluatorHelpers.AssignVariable(this, assignVar.Item2, assignVar.Item3, assignVar.Item1, body);
      }
      if (kind.IsAssignFunc) {
        statement.AssignFunc assignFunc = (statement.AssignFunc)kind;
        FSharpList<Tuple<string, Guid, Guid, expression_block>> parameterDefinitions = assignFunc.Item5;
        Guid position = assignFunc.Item2;
        string name = assignFunc.Item1;
        FSharpList<string> parameterNames = assignFunc.Item4;
        FSharpFunc<Unit, SellaVan.Core.Common.value> body = EvaluatorHelpers.CompileBlock(this, assignFunc.Item6);
        FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<SellaVan.Core.Common.IEvaluator, SellaVan.Core.Common.value>> function = new EvaluatorHelpers.FunctionBody(body);
        // Each parameter definition is compiled against this line, keeping its name and two Guids
        // alongside the compiled function.
        FSharpList<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<SellaVan.Core.Common.IEvaluator, SellaVan.Core.Common.value>>>> parameters = ListModule.Map(new EvaluatorHelpers.CompileFunctionParameter(this, s), parameterDefinitions);
        // Looks for an existing entry with the same name and parameter names, using
        // SameFunctionSignature.
        int idx = this.functions.FindIndex(new Predicate<Functions.functionItem>(new EvaluatorHelpers.SameFunctionSignature(name, parameterNames).Invoke));
        if (idx > -1) {
          this.runtimeError.Trigger(new SellaVan.Common.Utils.CoreMessages.Expression.WarningRedefineFunction(s.Id, position, name));
          // A redefinition raises a warning and inserts the new entry at the matched index, which
          // moves the earlier entry one place later; the earlier entry is not removed.
          this.functions.Insert(idx, new Functions.functionItem(name, parameterNames.Length, parameterNames, parameters, function));
        }
        else {
          this.functions.Add(new Functions.functionItem(name, parameterNames.Length, parameterNames, parameters, function));
        }
        // The closure returned for a definition is a FunctionDefined object; registration has
        // already happened above.
        return new EvaluatorHelpers.FunctionDefined();
      }
      if (kind.IsStatementBlock) {
        statement.StatementBlock block = (statement.StatementBlock)kind;
        return EvaluatorHelpers.CompileBlock(this, block.Item);
      }
      if (kind.IsIfThen) {
        statement.IfThen ifThen = (statement.IfThen)kind;
        expression_block condition = ifThen.Item1;
        FSharpFunc<Unit, SellaVan.Core.Common.value> compiledCondition = EvaluatorHelpers.CompileExpression(this, condition, s.Id);
        FSharpFunc<Unit, SellaVan.Core.Common.value> thenBlock = EvaluatorHelpers.CompileBlock(this, ifThen.Item2);
        return new EvaluatorHelpers.IfThenStatement(this, s, condition, compiledCondition, thenBlock);
      }
      if (kind.IsIfThenElse) {
        statement.IfThenElse ifThenElse = (statement.IfThenElse)kind;
        expression_block condition = ifThenElse.Item1;
        FSharpFunc<Unit, SellaVan.Core.Common.value> compiledCondition = EvaluatorHelpers.CompileExpression(this, condition, s.Id);
        FSharpFunc<Unit, SellaVan.Core.Common.value> thenBlock = EvaluatorHelpers.CompileBlock(this, ifThenElse.Item2);
        FSharpFunc<Unit, SellaVan.Core.Common.value> elseBlock = EvaluatorHelpers.CompileBlock(this, ifThenElse.Item3);
        return new EvaluatorHelpers.IfThenElseStatement(this, s, condition, compiledCondition, thenBlock, elseBlock);
      }
      if (kind.IsFor) {
        statement.For forStatement = (statement.For)kind;
        expression_block step = forStatement.Item4;
        expression_block from = forStatement.Item2;
        expression_block to = forStatement.Item3;
        string variable = forStatement.Item1;
        FSharpFunc<Unit, SellaVan.Core.Common.value> compiledFrom = EvaluatorHelpers.CompileExpression(this, from, s.Id);
        FSharpFunc<Unit, SellaVan.Core.Common.value> compiledTo = EvaluatorHelpers.CompileExpression(this, to, s.Id);
        FSharpFunc<Unit, SellaVan.Core.Common.value> compiledStep = EvaluatorHelpers.CompileExpression(this, step, s.Id);
        FSharpFunc<Unit, SellaVan.Core.Common.value> body = EvaluatorHelpers.CompileBlock(this, forStatement.Item5);
        // from, to and step are compiled separately, and their raw expressions are passed on as
        // well.
        return new EvaluatorHelpers.ForStatement(this, step, from, to, variable, compiledFrom, compiledTo, compiledStep, body);
      }
      if (kind.IsBreak) {
        return new EvaluatorHelpers.BreakStatement();
      }
      if (kind.IsContinue) {
        return new EvaluatorHelpers.ContinueStatement();
      }
      if (kind.IsDrawing) {
        statement.Drawing drawing = (statement.Drawing)kind;
        FSharpFunc<Unit, SellaVan.Core.Common.value> body = EvaluatorHelpers.CompileBlock(this, drawing.Item);
        return new EvaluatorHelpers.DrawingStatement(this, body);
      }
      if (kind.IsDefVar) {
        statement.DefVar defVar = (statement.DefVar)kind;
        FSharpList<string> names = defVar.Item;
        return new EvaluatorHelpers.DefineVariables(this, names);
      }
      if (kind.IsWhile) {
        statement.While whileStatement = (statement.While)kind;
        expression_block condition = whileStatement.Item1;
        FSharpFunc<Unit, SellaVan.Core.Common.value> compiledCondition = EvaluatorHelpers.CompileExpression(this, condition, s.Id);
        FSharpFunc<Unit, SellaVan.Core.Common.value> body = EvaluatorHelpers.CompileBlock(this, whileStatement.Item2);
        return new EvaluatorHelpers.WhileStatement(this, condition, compiledCondition, body);
      }
      // Every earlier branch returns, so only the remaining kinds reach this cast.
      statement.Expr expr = (statement.Expr)kind;
      return EvaluatorHelpers.CompileExpression(this, expr.Item, s.Id);
    }
    /// <summary>
    /// Clears the scope and then sets each predefined variable, so variables from a previous run
    /// are discarded.
    /// </summary>
    internal void init_variables()
    {
      this.scopeManager.clear_scope();
      // A null predefined collection throws ArgumentNullException before any variable is set.
      if (Variables.getVariables == null) {
        throw new ArgumentNullException("array");
      }
      foreach (Tuple<string, SellaVan.Core.Common.value> variable in Variables.getVariables) {
        this.scopeManager.scope.SetVariable(variable.Item1, variable.Item2);
      }
    }
    internal SellaVan.Common.Drawing.IDrawing getDrawing()
    {
      if (0 == this.currentDrawing.Count) {
        // With no active drawing, throws InvalidParameterType with empty Guids as the position.
        throw new InvalidParameterType(Guid.Empty, Guid.Empty, new NoDrawing(""));
      }
      else {
        return this.currentDrawing.Peek();
      }
    }
    /// <summary>
    /// Clears the function list and the parameter stack before adding the built-ins, so functions
    /// defined in an earlier run are dropped.
    /// </summary>
    internal void init_functions()
    {
      this.functions.Clear();
      this.stack.Clear();
      this.functions.AddRange(Functions.getFunctions);
    }
    internal FSharpList<Tuple<FSharpFunc<Unit, SellaVan.Core.Common.value>, string>> compile_program(statement_block p)
    {
      // Compiles every line before any of them runs, and each result pairs a closure with a
      // string.
      return ListModule.Map(new EvaluatorHelpers.CompileLine(this), p.Item);
    }
    /// <summary>
    /// Because compilation finishes first, every function definition in the program is registered
    /// before the first line executes.
    /// </summary>
    internal void evaluate_program(statement_block p)
    {
      try {
        // BreakProgram, raised for example by run_statement when the provider is aborted, ends the
        // whole run without any message.
        ListModule.Iterate(new EvaluatorHelpers.RunLine(this), this.compile_program(p));
      }
      catch (BreakProgram) {
      }
    }
    /// <summary>
    /// Variables are loaded first and then functions; the two steps do not depend on each other's
    /// state.
    /// </summary>
    internal void initialize()
    {
      this.init_variables();
      this.init_functions();
    }
  }
}
