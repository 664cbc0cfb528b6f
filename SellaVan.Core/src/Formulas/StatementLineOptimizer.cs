/*
 * Prunes statement lines whose bodies optimize to nothing, one line at a time, recursing through
 * the Optimizator's optimizate_statament_block for every nested block. OptimizeStatementLine
 * rebuilds each compound statement around its optimized body and keeps the line's Id. When that
 * body comes back empty it returns NoStatament instead. Conditions, loop bounds and parameter
 * lists are carried over untouched. StatementListAccumulator runs it per line and leaves out
 * NoStatament results, and StatementBlockOptimizerFunc wraps the block optimizer as an F# function
 * value, so block and line optimization call each other with the same Optimizator.
 */
using System;
using System.Diagnostics;
using SellaVan.Core.Common;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Formulas
{
    internal static class StatementLineOptimizer
    {
        /// <summary>
        /// Cases are tested in a fixed order and the first match returns; every rebuilt or emptied
        /// line keeps the Id of s, and a kind not handled below is returned as s itself.
        /// </summary>
        internal static statement_line OptimizeStatementLine(Optimizator @this, statement_line s)
        {
            statement statament = s.Statament;
            if (statament.IsAssignVar)
            {
                statement.AssignVar assignVar = (statement.AssignVar)statament;
                Guid tokenId = assignVar.Item2;
                string name = assignVar.Item1;
                string lineId = assignVar.Item3;
                statement_block body = assignVar.Item4;
                statement_block optimized = @this.optimizate_statament_block(body);
                // An assignment whose body optimizes to zero lines is dropped entirely rather than
                // kept with an empty body.
                return optimized.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewAssignVar(name, tokenId, lineId, optimized), s.Id);
            }
            if (statament.IsAssignFunc)
            {
                statement.AssignFunc assignFunc = (statement.AssignFunc)statament;
                Guid startId = assignFunc.Item2;
                FSharpList<string> parameterNames = assignFunc.Item4;
                FSharpList<Tuple<string, Guid, Guid, expression_block>> optionalParameters = assignFunc.Item5;
                string name = assignFunc.Item1;
                Guid endId = assignFunc.Item3;
                statement_block body = assignFunc.Item6;
                statement_block optimized = @this.optimizate_statament_block(body);
                // Only the body is optimized; the parameter names and optional parameter tuples go
                // back unchanged, and a function with an empty optimized body is dropped.
                return optimized.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewAssignFunc(name, startId, endId, parameterNames, optionalParameters, optimized), s.Id);
            }
            if (statament.IsStatementBlock)
            {
                statement_block block = ((statement.StatementBlock)statament).Item;
                statement_block optimized = @this.optimizate_statament_block(block);
                return optimized.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewStatementBlock(optimized), s.Id);
            }
            if (statament.IsIfThen)
            {
                statement.IfThen ifThen = (statement.IfThen)statament;
                statement_block thenBlock = ifThen.Item2;
                expression_block condition = ifThen.Item1;
                statement_block optimized = @this.optimizate_statament_block(thenBlock);
                // An If with an empty Then branch is removed together with its condition.
                return optimized.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewIfThen(condition, optimized), s.Id);
            }
            if (statament.IsIfThenElse)
            {
                statement.IfThenElse ifThenElse = (statement.IfThenElse)statament;
                statement_block thenBlock = ifThenElse.Item2;
                statement_block elseBlock = ifThenElse.Item3;
                expression_block condition = ifThenElse.Item1;
                statement_block optimizedThen = @this.optimizate_statament_block(thenBlock);
                statement_block optimizedElse = @this.optimizate_statament_block(elseBlock);
                // The two optimized branches give four outcomes: both empty drops the line, an
                // empty Else reduces to IfThen, an empty Then flips the test and keeps only Else,
                // and otherwise both stay.
                if (optimizedThen.Item.Length == 0 && optimizedElse.Item.Length == 0)
                {
                    return new statement_line(statement.NoStatament, s.Id);
                }
                else if (optimizedElse.Item.Length == 0)
                {
                    return new statement_line(statement.NewIfThen(condition, optimizedThen), s.Id);
                }
                else if (optimizedThen.Item.Length == 0)
                {
                    // Not wraps the original condition and reuses its StartId and EndId, so the
                    // new block is tied to the same token ids: if c then {} else {b} becomes if
                    // not c then {b}.
                    expression_block negatedCondition = new expression_block(expression.NewNot(condition), condition.StartId, condition.EndId);
                    return new statement_line(statement.NewIfThen(negatedCondition, optimizedElse), s.Id);
                }
                else
                {
                    return new statement_line(statement.NewIfThenElse(condition, optimizedThen, optimizedElse), s.Id);
                }
            }
            if (statament.IsFor)
            {
                statement.For @for = (statement.For)statament;
                expression_block step = @for.Item4;
                expression_block from = @for.Item2;
                expression_block to = @for.Item3;
                string counter = @for.Item1;
                statement_block body = @for.Item5;
                statement_block optimized = @this.optimizate_statament_block(body);
                // A For with an empty optimized body is dropped along with its counter, bounds and
                // step expressions.
                return optimized.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewFor(counter, from, to, step, optimized), s.Id);
            }
            if (statament.IsDrawing)
            {
                // Unlike the other block kinds, a Drawing is kept even when its optimized block is
                // empty.
                statement_block drawing = @this.optimizate_statament_block(((statement.Drawing)statament).Item);
                return new statement_line(statement.NewDrawing(drawing), s.Id);
            }
            // Every remaining kind except While returns unchanged here; While then follows the
            // same empty-body rule as For.
            if (!statament.IsWhile)
            {
                return s;
            }
            statement.While @while = (statement.While)statament;
            expression_block whileCondition = @while.Item1;
            statement_block whileBody = @while.Item2;
            statement_block optimizedWhile = @this.optimizate_statament_block(whileBody);
            return optimizedWhile.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewWhile(whileCondition, optimizedWhile), s.Id);
        }

        [Serializable]
        internal class StatementBlockOptimizerFunc : FSharpFunc<statement_block, statement_block>
        {
            /// <summary>
            /// The Optimizator whose block optimizer every Invoke uses, set once by the
            /// constructor.
            /// </summary>
            public Optimizator Optimizer;

            internal StatementBlockOptimizerFunc(Optimizator optimizer)
            {
                this.Optimizer = optimizer;
            }

            /// <summary>
            /// Lets F# code hold the block optimizer as an ordinary function value.
            /// </summary>
            public override statement_block Invoke(statement_block block)
            {
                return Optimizer.optimizate_statament_block(block);
            }
        }

        /// <summary>
        /// Derives from OptimizedClosures so F# can pass both arguments in one call; its shape,
        /// (list so far, next line) to new list, is that of a left-fold step.
        /// </summary>
        [Serializable]
        internal class StatementListAccumulator : OptimizedClosures.FSharpFunc<
            FSharpList<statement_line>,
            statement_line,
            FSharpList<statement_line>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Optimizator @this;

            internal StatementListAccumulator(Optimizator @this)
            {
                this.@this = @this;
            }

            /// <summary>
            /// Appends each optimized line at the end of acc, keeping source order: folding [a; b;
            /// c] where b's body optimizes to empty yields [a'; c'].
            /// </summary>
            public override FSharpList<statement_line> Invoke(FSharpList<statement_line> acc, statement_line s)
            {
                statement_line statement_line = StatementLineOptimizer.OptimizeStatementLine(this.@this, s);

                // Only the result is checked, so a line that was already NoStatament falls through
                // OptimizeStatementLine unchanged and is left out here too.
                return statement_line.Statament.IsNoStatament ? acc : Operators.op_Append(acc, FSharpList<statement_line>.Cons(statement_line, FSharpList<statement_line>.Empty));
            }
        }
    }
}
