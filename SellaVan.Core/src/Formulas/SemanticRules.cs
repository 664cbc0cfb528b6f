/*
 * Semantic checks over a parsed formula program: statements, expressions, function definitions and
 * calls are walked recursively, and each check returns false on failure, with errors raised as
 * events on the analysis. The shared SemanticAnalysis holds the function list, a scope manager and
 * a stack of name lists. Each method here that opens a scope or pushes names undoes both in
 * reverse order before returning, so later checks see the outer state again. Lists are checked
 * with ForAll, which stops at the first false, so checking a block or argument list ends at its
 * first failure.
 */
namespace Formulas
{
    using System;
    using System.Runtime.InteropServices;
    using SellaVan.Common.Utils.CoreMessages;
    using SellaVan.Common.Utils.CoreMessages.Expression;
    using SellaVan.Core;
    using SellaVan.Core.Common;
    using static SellaVan.Core.Functions;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Core;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Unit = Microsoft.FSharp.Core.Unit;

    internal static partial class SemanticRules
    {
        /// <summary>
        /// Runs every statement of the block through analize_statament via AnalyzeStatementFunc.
        /// ForAll stops at the first statement that fails, so statements after it are neither
        /// checked nor able to report errors; an empty block returns true.
        /// </summary>
        internal static bool AnalyzeBlock(SemanticAnalysis @this, statement_block block)
        {
            SemanticAnalysis analysis = @this;
            return ListModule.ForAll<statement_line>(new AnalyzeStatementFunc(analysis), block.Item);
        }

        /// <summary>
        /// Succeeds when any item in the analysis's function list has exactly this name (ordinal,
        /// case-sensitive compare); otherwise raises an undefined-function error spanning e and
        /// returns false. The argument count is not looked at here.
        /// </summary>
        internal static bool CheckFunctionDefined(SemanticAnalysis @this, expression_block e, string lineId, string name, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            bool guardResult = analysis.functions.Exists(new Predicate<functionItem>(new FunctionNameMatcher(name).Invoke));
            if (!guardResult)
            {
                analysis.syntaxError.Trigger(new ErrorUndefinedFunction(lineId, e.StartId, e.EndId, name));
            }
            return guardResult;
        }

        /// <summary>
        /// Succeeds when some item has this name and either a parameter count equal to the call's
        /// argument count or a count of -1, which matches any number. Example: f(a, b) matches an
        /// item with count 2 or -1 but not one with count 3. If no item fits, a wrong-parameter
        /// error spanning e is raised and false is returned.
        /// </summary>
        internal static bool CheckFunctionParams(SemanticAnalysis @this, expression_block e, string lineId, string name, FSharpList<expression_block> expressions, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            bool guardResult = analysis.functions.Exists(new Predicate<functionItem>(new FunctionSignatureMatcher(name, expressions).Invoke));
            if (!guardResult)
            {
                analysis.syntaxError.Trigger(new ErrorWrongFunctionParam(lineId, e.StartId, e.EndId, name));
            }
            return guardResult;
        }

        /// <summary>
        /// Checks the body of a summation or product with its counter visible. The counter is
        /// pushed on the name stack and forced into a fresh scope as RNone, so it shadows any outer
        /// name for the body only. Scope and stack are undone in reverse order whether the body
        /// passes or fails, so the counter does not reach later expressions.
        /// </summary>
        internal static bool AnalyzeSummation(SemanticAnalysis @this, string lineId, string counter, expression_block body, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            analysis.stack.Push(FSharpList<string>.Cons(counter, FSharpList<string>.Empty));
            analysis.scopeManager.add_scope();
            analysis.scopeManager.scope.SetForceVariable(counter, value.RNone);
            bool flag = AnalyzeExpression(@this, body, lineId);
            analysis.scopeManager.remove_scope();
            analysis.stack.Pop();
            return flag;
        }

        /// <summary>
        /// Walks one expression tree and returns false at the first failure, which the called check
        /// has already reported. For nodes whose last child is the only remaining work (unary
        /// operators, right operands, matrix element values, column parts), e is reassigned and the
        /// loop repeats instead of recursing, so only left operands and other earlier children add
        /// stack depth.
        /// </summary>
        internal static bool AnalyzeExpression(SemanticAnalysis @this, expression_block e, string lineId)
        {
            while (true)
            {
                SemanticAnalysis analysis = @this;
                expression block = e.Expression;
                expression_block left;
                expression_block right;
                // A variable reference is checked against the current scopes; the node's start id
                // positions any error.
                if (block is expression.Var)
                {
                    expression.Var var = (expression.Var) block;
                    return analysis.check_variable(var.Item, e.StartId, lineId);
                }
                // Negation and logical not add no rule of their own; their operand is checked in
                // their place.
                if (block is expression.Neg)
                {
                    e = ((expression.Neg) block).Item;
                    continue;
                }
                if (block is expression.Not)
                {
                    e = ((expression.Not) block).Item;
                    continue;
                }
                // Covers every binary arithmetic, comparison and logic node: the left side is
                // checked first, and a failure there skips the right side entirely.
                if (TryGetOperands(block, out left, out right))
                {
                    if (!AnalyzeExpression(@this, left, lineId))
                    {
                        return false;
                    }
                    e = right;
                    continue;
                }
                // A matrix literal passes only if each element expression in Item3 passes; Item1
                // and Item2 are not examined here.
                if (block is expression.Matrice)
                {
                    expression.Matrice matrice = (expression.Matrice) block;
                    return ListModule.ForAll<expression_block>(new ExpressionBlockCheck(@this, lineId), matrice.Item3);
                }
                // Item1 and Item2 must both pass before the loop continues with Item3.
                if (block is expression.MatriceElement)
                {
                    expression.MatriceElement matriceElement = (expression.MatriceElement) block;
                    if (!(AnalyzeExpression(@this, matriceElement.Item1, lineId) && AnalyzeExpression(@this, matriceElement.Item2, lineId)))
                    {
                        return false;
                    }
                    e = matriceElement.Item3;
                    continue;
                }
                // For a function call, the arguments are checked first, then that the name exists,
                // then that some definition takes this many arguments. The condition forces the
                // lazy value at once, so argument errors are reported before, and instead of, any
                // error about the function itself. An undefined name never reaches the parameter
                // check.
                if (block is expression.Func)
                {
                    expression.Func func = (expression.Func) block;
                    string str = func.Item1;
                    FSharpList<expression_block> item = func.Item2;
                    Lazy<bool> argsValid = LazyExtensions.Create<bool>(new LazyArgsCheck(@this, lineId, item));
                    if (argsValid.Value && CheckFunctionDefined(analysis, e, lineId, str, null))
                    {
                        return CheckFunctionParams(analysis, e, lineId, str, item, null);
                    }
                    return false;
                }
                // Item2 and Item3 are checked as expressions and Item4 as a statement block in the
                // current scope. Only when all of them pass is the name Item1 declared in the
                // current scope as RNone, so a failed assignment leaves no variable behind.
                if (block is expression.AssignMatriceElement)
                {
                    expression.AssignMatriceElement element = (expression.AssignMatriceElement) block;
                    string str = element.Item1;
                    bool flag = AnalyzeExpression(@this, element.Item2, lineId) && AnalyzeExpression(@this, element.Item3, lineId) && AnalyzeBlock(@this, element.Item4);
                    if (flag)
                    {
                        analysis.scopeManager.scope.SetVariable(str, value.RNone);
                    }
                    return flag;
                }
                // The two bound expressions are checked in the enclosing scope before the counter
                // is declared, so the bounds see only outer names; the body is then checked with
                // the counter declared.
                if (block is expression.Summation)
                {
                    expression.Summation summation = (expression.Summation) block;
                    if (AnalyzeExpression(@this, summation.Item2, lineId) && AnalyzeExpression(@this, summation.Item3, lineId))
                    {
                        return AnalyzeSummation(analysis, lineId, summation.Item1, summation.Item4, null);
                    }
                    return false;
                }
                // Handled like Summation, through the same helper.
                if (block is expression.Production)
                {
                    expression.Production production = (expression.Production) block;
                    if (AnalyzeExpression(@this, production.Item2, lineId) && AnalyzeExpression(@this, production.Item3, lineId))
                    {
                        return AnalyzeSummation(analysis, lineId, production.Item1, production.Item4, null);
                    }
                    return false;
                }
                // Item1 is checked here; Item2 is handled by the next loop pass.
                if (block is expression.Column)
                {
                    expression.Column column = (expression.Column) block;
                    if (!AnalyzeExpression(@this, column.Item1, lineId))
                    {
                        return false;
                    }
                    e = column.Item2;
                    continue;
                }
                // Any node kind not matched above passes without checks.
                return true;
            }
        }

        /// <summary>
        /// Splits the thirteen binary node kinds into their two operands, so AnalyzeExpression
        /// handles them all in one branch. Any other kind yields false with both outputs null; the
        /// caller reads the outputs only after a true result.
        /// </summary>
        private static bool TryGetOperands(expression block, out expression_block left, out expression_block right)
        {
            if (block is expression.Add)
            {
                expression.Add add = (expression.Add) block;
                left = add.Item1;
                right = add.Item2;
                return true;
            }
            if (block is expression.Sub)
            {
                expression.Sub sub = (expression.Sub) block;
                left = sub.Item1;
                right = sub.Item2;
                return true;
            }
            if (block is expression.Prod)
            {
                expression.Prod prod = (expression.Prod) block;
                left = prod.Item1;
                right = prod.Item2;
                return true;
            }
            if (block is expression.Frac)
            {
                expression.Frac frac = (expression.Frac) block;
                left = frac.Item1;
                right = frac.Item2;
                return true;
            }
            if (block is expression.Equal)
            {
                expression.Equal equal = (expression.Equal) block;
                left = equal.Item1;
                right = equal.Item2;
                return true;
            }
            if (block is expression.LessThan)
            {
                expression.LessThan than = (expression.LessThan) block;
                left = than.Item1;
                right = than.Item2;
                return true;
            }
            if (block is expression.LessThanOrEqual)
            {
                expression.LessThanOrEqual equal2 = (expression.LessThanOrEqual) block;
                left = equal2.Item1;
                right = equal2.Item2;
                return true;
            }
            if (block is expression.GreaterThan)
            {
                expression.GreaterThan than2 = (expression.GreaterThan) block;
                left = than2.Item1;
                right = than2.Item2;
                return true;
            }
            if (block is expression.GreaterThanOrEqual)
            {
                expression.GreaterThanOrEqual equal3 = (expression.GreaterThanOrEqual) block;
                left = equal3.Item1;
                right = equal3.Item2;
                return true;
            }
            if (block is expression.NotEqual)
            {
                expression.NotEqual equal4 = (expression.NotEqual) block;
                left = equal4.Item1;
                right = equal4.Item2;
                return true;
            }
            if (block is expression.And)
            {
                expression.And and = (expression.And) block;
                left = and.Item1;
                right = and.Item2;
                return true;
            }
            if (block is expression.Or)
            {
                expression.Or or = (expression.Or) block;
                left = or.Item1;
                right = or.Item2;
                return true;
            }
            if (block is expression.Xor)
            {
                expression.Xor xor = (expression.Xor) block;
                left = xor.Item1;
                right = xor.Item2;
                return true;
            }
            left = null;
            right = null;
            return false;
        }

        /// <summary>
        /// Rejects a function definition whose required and optional parameter names repeat. The
        /// names are joined, counted into a dictionary by ParamCounter, and then each entry is
        /// checked by DuplicateParamReporter. Example: parameters x and y plus optional x give
        /// counts x=1 and y=0, so x raises a duplicate-parameter error naming the function and x.
        /// ForAll stops at the first repeated name, so only one duplicate is reported per call.
        /// </summary>
        internal static bool CheckUniqueParams(SemanticAnalysis @this, statement_line s, FSharpList<string> param_list, FSharpList<Tuple<string, Guid, Guid, expression_block>> opt_args, Guid startId, Guid endId, string name, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            FSharpList<string> list = Operators.op_Append<string>(param_list, ListModule.Map<Tuple<string, Guid, Guid, expression_block>, string>(new ParamNameSelector(), opt_args));
            Dictionary<string, int> dict = new Dictionary<string, int>();
            ListModule.Iterate<string>(new ParamCounter(dict), list);
            return SeqModule.ForAll<KeyValuePair<string, int>>(new DuplicateParamReporter(s, startId, endId, name, analysis), dict);
        }

        /// <summary>
        /// Checks each optional argument's default expression (Item4) under the statement's line id
        /// and stops at the first failure. This method opens no scope, so the defaults see whatever
        /// scope is current when it is called.
        /// </summary>
        internal static bool AnalyzeOptionalArgs(SemanticAnalysis @this, statement_line s, FSharpList<Tuple<string, Guid, Guid, expression_block>> opt_args, Unit unitVar0)
        {
            return ListModule.ForAll<Tuple<string, Guid, Guid, expression_block>>(new OptionalArgChecker(@this, s), opt_args);
        }

        /// <summary>
        /// Checks a function body and registers the function only if the body passes. Required and
        /// optional names are pushed together on the stack, and each is forced into a fresh scope
        /// as RNone before the body is analysed; the scope and stack are then undone in reverse
        /// order. Only param_list counts toward the registered parameter count, and the item's
        /// optional list is empty, so f(a, b, c=1) is registered as taking 2 arguments. While the
        /// body is analysed, the name is found only if the list already holds it.
        /// </summary>
        internal static bool DefineFunction(SemanticAnalysis @this, FSharpList<string> param_list, FSharpList<Tuple<string, Guid, Guid, expression_block>> opt_args, string name, statement_block body, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            FSharpList<string> list = Operators.op_Append<string>(param_list, ListModule.Map<Tuple<string, Guid, Guid, expression_block>, string>(new OptionalArgNameSelector(), opt_args));
            analysis.stack.Push(list);
            analysis.scopeManager.add_scope();
            ListModule.Iterate<string>(new ParamDeclarer(analysis), list);
            bool flag = AnalyzeBlock(@this, body);
            analysis.scopeManager.remove_scope();
            analysis.stack.Pop();
            if (flag)
            {
                analysis.functions.Add(new functionItem(name, param_list.Length, param_list, FSharpList<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<parameterItem>, FSharpFunc<IEvaluator, value>>>>.Empty, new EmptyFunctionBody(analysis)));
            }
            return flag;
        }

        /// <summary>
        /// Each block helper below wraps its block in its own scope, so names declared inside are
        /// dropped when it returns and the enclosing scope is unchanged. add_scope and remove_scope
        /// must stay paired, or later lookups see stale or missing names.
        /// </summary>
        internal static bool AnalyzeThenScope(SemanticAnalysis @this, statement_block thenBlock, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            analysis.scopeManager.add_scope();
            bool flag = AnalyzeBlock(@this, thenBlock);
            analysis.scopeManager.remove_scope();
            return flag;
        }

        internal static bool AnalyzeThenBranch(SemanticAnalysis @this, statement_block thenBlock, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            analysis.scopeManager.add_scope();
            bool flag = AnalyzeBlock(@this, thenBlock);
            analysis.scopeManager.remove_scope();
            return flag;
        }

        internal static bool AnalyzeElseBranch(SemanticAnalysis @this, statement_block elseBlock, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            analysis.scopeManager.add_scope();
            bool flag = AnalyzeBlock(@this, elseBlock);
            analysis.scopeManager.remove_scope();
            return flag;
        }

        /// <summary>
        /// The loop counter is declared with SetVariable, not SetForceVariable as summation
        /// counters are, inside the loop's own scope. It is therefore visible to the body only, and
        /// it is not pushed on the name stack.
        /// </summary>
        internal static bool AnalyzeLoopBody(SemanticAnalysis @this, statement_block statements, string counter, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            analysis.scopeManager.add_scope();
            analysis.scopeManager.scope.SetVariable(counter, value.RNone);
            bool flag = AnalyzeBlock(@this, statements);
            analysis.scopeManager.remove_scope();
            return flag;
        }

        internal static bool AnalyzeBlockScope(SemanticAnalysis @this, statement_block block, Unit unitVar0)
        {
            SemanticAnalysis analysis = @this;
            analysis.scopeManager.add_scope();
            bool flag = AnalyzeBlock(@this, block);
            analysis.scopeManager.remove_scope();
            return flag;
        }

        /// <summary>
        /// Wraps initialize as an F# unit function; returning null is how F# represents the unit
        /// value.
        /// </summary>
        [Serializable]
        internal class InitializeAction : FSharpFunc<Unit, Unit>
        {
            public SemanticAnalysis Owner;

            internal InitializeAction(SemanticAnalysis owner)
            {
                this.Owner = owner;
            }

            public override Unit Invoke(Unit a)
            {
                this.Owner.initialize();
                return null;
            }
        }

        /// <summary>
        /// Adapts analize_program to an F# function from block to block, so it can be passed where
        /// F# expects a function value.
        /// </summary>
        [Serializable]
        internal class AnalyzeProgramFunc : FSharpFunc<statement_block, statement_block>
        {
            public SemanticAnalysis Owner;

            internal AnalyzeProgramFunc(SemanticAnalysis owner)
            {
                this.Owner = owner;
            }

            public override statement_block Invoke(statement_block p)
            {
                return this.Owner.analize_program(p);
            }
        }

        [Serializable]
        internal partial class AnalyzeStatementFunc : FSharpFunc<statement_line, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;

            /// <summary>
            /// Used by AnalyzeBlock so that ForAll can call analize_statament on each line.
            /// </summary>
            public override bool Invoke(statement_line x)
            {
                return this.@this.analize_statament(x);
            }
        }

        [Serializable]
        internal partial class ExpressionBlockCheck : FSharpFunc<expression_block, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;
            public string lineId;

            /// <summary>
            /// Used by the Matrice branch to check each element with the captured line id.
            /// </summary>
            public override bool Invoke(expression_block x)
            {
                return SemanticRules.AnalyzeExpression(this.@this, x, this.lineId);
            }
        }

        [Serializable]
        internal partial class LazyExpressionBlockCheck : FSharpFunc<expression_block, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;
            public string lineId;

            /// <summary>
            /// Performs the same check as ExpressionBlockCheck; LazyArgsCheck creates it for call
            /// arguments.
            /// </summary>
            public override bool Invoke(expression_block x)
            {
                return SemanticRules.AnalyzeExpression(this.@this, x, this.lineId);
            }
        }

        [Serializable]
        internal partial class LazyArgsCheck : FSharpFunc<Unit, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;
            public string lineId;
            public FSharpList<expression_block> expressions;

            /// <summary>
            /// Runs only when the lazy value is forced, then checks the arguments in order and
            /// stops at the first failure.
            /// </summary>
            public override bool Invoke(Unit unitVar)
            {
                return ListModule.ForAll<expression_block>(new LazyExpressionBlockCheck(this.@this, this.lineId), this.expressions);
            }
        }

        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto), Serializable, CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class FunctionNameMatcher
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public string name;

            public FunctionNameMatcher(string name)
            {
                this.name = name;
            }

            /// <summary>
            /// string.Equals compares ordinally and case-sensitively, and two null names count as
            /// equal.
            /// </summary>
            internal bool Invoke(functionItem obj)
            {
                return string.Equals(obj.funcName, this.name);
            }
        }
        
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto), Serializable, CompilationMapping(SourceConstructFlags.Closure)]
        internal sealed class FunctionSignatureMatcher
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public string name;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpList<expression_block> expressions;

            public FunctionSignatureMatcher(string name, FSharpList<expression_block> expressions)
            {
                this.name = name;
                this.expressions = expressions;
            }

            internal bool Invoke(functionItem obj)
            {
                bool flag = string.Equals(obj.funcName, this.name);
                if (flag)
                {
                    return obj.paramCount == this.expressions.Length || obj.paramCount == -1;
                }
                return false;
            }
        }

        [Serializable]
        internal class ParamNameSelector : FSharpFunc<Tuple<string, Guid, Guid, expression_block>, string>
        {
            internal ParamNameSelector()
            {
            }

            /// <summary>
            /// Takes the name out of an optional-argument tuple; the two Guids and the default
            /// expression are dropped.
            /// </summary>
            public override string Invoke(Tuple<string, Guid, Guid, expression_block> tupledArg)
            {
                return tupledArg.Item1;
            }
        }

        [Serializable]
        internal class ParamCounter : FSharpFunc<string, Unit>
        {
            public Dictionary<string, int> dict;

            internal ParamCounter(Dictionary<string, int> dict)
            {
                this.dict = dict;
            }

            /// <summary>
            /// The first sighting stores 0 and each repeat adds 1, so the stored value is the
            /// number of extra occurrences: a name listed three times ends at 2.
            /// </summary>
            public override Unit Invoke(string x)
            {
                if (this.dict.ContainsKey(x))
                {
                    this.dict[x] = this.dict[x] + 1;
                    return null;
                }
                this.dict[x] = 0;
                return null;
            }
        }

        [Serializable]
        internal partial class DuplicateParamReporter : FSharpFunc<KeyValuePair<string, int>, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public statement_line Line;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Guid StartId;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Guid EndId;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public string name;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;

            /// <summary>
            /// A count of 0 means the name appeared once; any higher count raises one error naming
            /// the function and the repeated name, with the definition's span.
            /// </summary>
            public override bool Invoke(KeyValuePair<string, int> x)
            {
                bool flag = x.Value == 0;
                if (!flag)
                {
                    this.@this.syntaxError.Trigger(new ErrorDuplicateFunctionParam(this.Line.Id, this.StartId, this.EndId, this.name, x.Key));
                }
                return flag;
            }
        }

        [Serializable]
        internal partial class OptionalArgChecker : FSharpFunc<Tuple<string, Guid, Guid, expression_block>, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public statement_line Line;

            /// <summary>
            /// Only the default expression is analysed; Item1 to Item3 are ignored.
            /// </summary>
            public override bool Invoke(Tuple<string, Guid, Guid, expression_block> tupledArg)
            {
                expression_block e = tupledArg.Item4;
                return SemanticRules.AnalyzeExpression(this.@this, e, this.Line.Id);
            }
        }

        [Serializable]
        internal class OptionalArgNameSelector : FSharpFunc<Tuple<string, Guid, Guid, expression_block>, string>
        {
            internal OptionalArgNameSelector()
            {
            }

            public override string Invoke(Tuple<string, Guid, Guid, expression_block> tupledArg)
            {
                return tupledArg.Item1;
            }
        }

        [Serializable]
        internal partial class ParamDeclarer : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;

            /// <summary>
            /// Forces the name into the current scope, the fresh one DefineFunction opens, as
            /// RNone: during analysis a parameter has a name but no value.
            /// </summary>
            public override Unit Invoke(string x)
            {
                this.@this.scopeManager.scope.SetForceVariable(x, value.RNone);
                return null;
            }
        }

        [Serializable]
        internal partial class EmptyFunctionBody : OptimizedClosures.FSharpFunc<FSharpList<parameterItem>, IEvaluator, value>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;

            /// <summary>
            /// The registered body passes both arguments to empty_func; analysis needs the item
            /// only so that later name and count checks can find it.
            /// </summary>
            public override value Invoke(FSharpList<parameterItem> x, IEvaluator y)
            {
                return this.@this.empty_func<FSharpList<parameterItem>, IEvaluator>(x, y);
            }
        }

        [Serializable]
        internal partial class VariableDeclarer : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;

            /// <summary>
            /// Forces the name into whatever scope is current as RNone, the same as ParamDeclarer.
            /// </summary>
            public override Unit Invoke(string x)
            {
                this.@this.scopeManager.scope.SetForceVariable(x, value.RNone);
                return null;
            }
        }

        [Serializable]
        internal partial class StatementAnalyzer : FSharpFunc<statement_line, bool>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public SemanticAnalysis @this;

            /// <summary>
            /// Calls analize_statament for one statement line, the same as AnalyzeStatementFunc.
            /// </summary>
            public override bool Invoke(statement_line s)
            {
                return this.@this.analize_statament(s);
            }
        }
    }
}
