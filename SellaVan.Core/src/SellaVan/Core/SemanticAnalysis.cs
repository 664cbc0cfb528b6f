/*
 * Checks a parsed program for semantic problems. Analize returns an F# function object built on
 * this instance, and analize_program filters the block's lines through a StatementAnalyzer
 * predicate also built on this instance. analize_statament switches on the statement tag and hands
 * each part to SemanticRules helpers. Problems are reported through the syntaxError event rather
 * than thrown. All checks read and write scopeManager's current scope, which init_variables clears
 * and seeds with predefined variables, and nested blocks push and pop scopes around their own
 * analysis.
 */
using System;
using System.Collections.Generic;
using SellaVan.Core.Common;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace SellaVan.Core
{
    [Serializable]
    public partial class SemanticAnalysis
    {
        /// <summary>
        /// Raised with a CoreMessage when a check fails, as check_variable does for an undefined
        /// name.
        /// </summary>
        internal FSharpEvent<SellaVan.Common.Utils.CoreMessages.CoreMessage> syntaxError = new FSharpEvent<SellaVan.Common.Utils.CoreMessages.CoreMessage>();
        /// <summary>
        /// Holds the scope that lookups and definitions use; block and drawing statements push a
        /// child scope and pop it afterwards.
        /// </summary>
        internal ScopeManager scopeManager = new ScopeManager();
        internal List<Functions.functionItem> functions = new List<Functions.functionItem>();
        internal Stack<FSharpList<string>> stack = new Stack<FSharpList<string>>();

        public FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit> Initialize
        {
            get { return new Formulas.SemanticRules.InitializeAction(this); }
        }

        public FSharpFunc<statement_block, statement_block> Analize
        {
            get { return new Formulas.SemanticRules.AnalyzeProgramFunc(this); }
        }

        /// <summary>
        /// Looks the name up in the current scope and returns whether it was found; on a miss it
        /// raises ErrorUndefinedVariable, passing id for both position arguments, and returns false
        /// instead of throwing.
        /// </summary>
        internal bool check_variable(string name, Guid id, string lineId)
        {
            Tuple<value, bool> variable = scopeManager.scope.TryGetVariable(name);
            bool hasVariable = variable.Item2;
            if (!hasVariable)
                syntaxError.Trigger(new SellaVan.Common.Utils.CoreMessages.Expression.ErrorUndefinedVariable(lineId, id, id, name));
            return hasVariable;
        }

        /// <summary>
        /// Returns true when the statement passes. Compound cases short-circuit, so a later part is
        /// analyzed only when every earlier part succeeded.
        /// </summary>
        internal bool analize_statament(statement_line s)
        {
            statement statament = s.Statament;
            switch (statament.Tag)
            {
                case statement.Tags.Expr:
                {
                    var expression = (statement.Expr)statament;
                    return Formulas.SemanticRules.AnalyzeExpression(this, expression.Item, s.Id);
                }
                case statement.Tags.AssignVar:
                {
                    var assignVar = (statement.AssignVar)statament;
                    string id = assignVar.Item1;
                    // The name enters the scope only after its right-hand block passes, and it is
                    // bound to RNone because only its presence matters here; if the block fails,
                    // later uses of the name also report as undefined.
                    bool result = Formulas.SemanticRules.AnalyzeBlock(this, assignVar.Item4);
                    if (result)
                        scopeManager.scope.SetVariable(id, value.RNone);
                    return result;
                }
                case statement.Tags.AssignFunc:
                {
                    var assignFunc = (statement.AssignFunc)statament;
                    string id = assignFunc.Item1;
                    Guid beginGuid = assignFunc.Item2;
                    Guid endGuid = assignFunc.Item3;
                    FSharpList<string> varList = assignFunc.Item4;
                    FSharpList<Tuple<string, Guid, Guid, expression_block>> extList = assignFunc.Item5;
                    statement_block block = assignFunc.Item6;
                    // Parameter uniqueness is checked first, optional-argument defaults are
                    // analyzed only if it passes, and the function is defined only when both pass.
                    bool result1 = Formulas.SemanticRules.CheckUniqueParams(this, s, varList, extList, beginGuid, endGuid, id, null)
                        ? Formulas.SemanticRules.AnalyzeOptionalArgs(this, s, extList, null)
                        : false;
                    if (result1)
                        return Formulas.SemanticRules.DefineFunction(this, varList, extList, id, block, null);
                    return false;
                }
                case statement.Tags.StatementBlock:
                {
                    var statementBlock = (statement.StatementBlock)statament;
                    // The nested block gets its own scope, so names it defines disappear at
                    // remove_scope; without this pairing, inner definitions would stay visible to
                    // the statements that follow.
                    scopeManager.add_scope();
                    bool result = Formulas.SemanticRules.AnalyzeBlock(this, statementBlock.Item);
                    scopeManager.remove_scope();
                    return result;
                }
                case statement.Tags.IfThen:
                {
                    var ifThen = (statement.IfThen)statament;
                    // The then branch is analyzed only when the condition expression passes.
                    if (Formulas.SemanticRules.AnalyzeExpression(this, ifThen.Item1, s.Id))
                        return Formulas.SemanticRules.AnalyzeThenScope(this, ifThen.Item2, null);
                    return false;
                }
                case statement.Tags.IfThenElse:
                {
                    var ifThenElse = (statement.IfThenElse)statament;
                    bool result2 = Formulas.SemanticRules.AnalyzeExpression(this, ifThenElse.Item1, s.Id)
                        ? Formulas.SemanticRules.AnalyzeThenBranch(this, ifThenElse.Item2, null)
                        : false;
                    if (result2)
                        return Formulas.SemanticRules.AnalyzeElseBranch(this, ifThenElse.Item3, null);
                    return false;
                }
                case statement.Tags.For:
                {
                    var forStatement = (statement.For)statament;
                    string iterateOn = forStatement.Item1;
                    expression_block expression1 = forStatement.Item2;
                    expression_block expression2 = forStatement.Item3;
                    expression_block expression3 = forStatement.Item4;
                    statement_block block = forStatement.Item5;
                    // The three header expressions are checked in order and checking stops at the
                    // first failure; the body is analyzed, with iterateOn passed along, only when
                    // all three pass.
                    bool result2 = Formulas.SemanticRules.AnalyzeExpression(this, expression1, s.Id)
                        ? Formulas.SemanticRules.AnalyzeExpression(this, expression2, s.Id)
                        : false;
                    bool result3 = result2
                        ? Formulas.SemanticRules.AnalyzeExpression(this, expression3, s.Id)
                        : false;
                    if (result3)
                        return Formulas.SemanticRules.AnalyzeLoopBody(this, block, iterateOn, null);
                    return false;
                }
                // Statements with no sub-expressions need no checks and always pass.
                case statement.Tags.EmptyStatament:
                    return true;
                case statement.Tags.NoStatament:
                    return true;
                case statement.Tags.Break:
                    return true;
                case statement.Tags.Continue:
                    return true;
                case statement.Tags.EndOfProgram:
                    return true;
                case statement.Tags.Drawing:
                {
                    var drawing = (statement.Drawing)statament;
                    // Drawing contents are scoped the same way as a plain statement block.
                    scopeManager.add_scope();
                    bool result = Formulas.SemanticRules.AnalyzeBlock(this, drawing.Item);
                    scopeManager.remove_scope();
                    return result;
                }
                case statement.Tags.DefVar:
                {
                    var defVar = (statement.DefVar)statament;
                    // Each declared name is handed to a VariableDeclarer built on this instance,
                    // and the statement passes regardless.
                    ListModule.Iterate<string>(new Formulas.SemanticRules.VariableDeclarer(this), defVar.Item);
                    return true;
                }
                default:
                {
                    // Any tag not matched above is treated as While; the cast throws
                    // InvalidCastException if a different case reaches this point.
                    var whileStatement = (statement.While)statament;
                    if (Formulas.SemanticRules.AnalyzeExpression(this, whileStatement.Item1, s.Id))
                        return Formulas.SemanticRules.AnalyzeBlockScope(this, whileStatement.Item2, null);
                    return false;
                }
            }
        }

        /// <summary>
        /// Clears the scope first, then throws ArgumentNullException if Variables.getVariables is
        /// null, which leaves the scope empty.
        /// </summary>
        internal void init_variables()
        {
            scopeManager.clear_scope();
            if (Variables.getVariables == null)
                throw new ArgumentNullException("array");

            // Each predefined name and value pair is written into the freshly cleared scope.
            foreach (Tuple<string, value> variable in Variables.getVariables)
                scopeManager.scope.SetVariable(variable.Item1, variable.Item2);
        }

        /// <summary>
        /// Keeps, in their original order, only the lines for which the StatementAnalyzer predicate
        /// returns true, and wraps them in a new Statements block. For example, if three lines are
        /// checked and the second returns false, the result holds lines one and three.
        /// </summary>
        internal statement_block analize_program(statement_block p)
        {
            FSharpList<statement_line> lines = p.Item;
            return statement_block.NewStatements(
                ListModule.Filter<statement_line>(new Formulas.SemanticRules.StatementAnalyzer(this), lines));
        }
    }
}
