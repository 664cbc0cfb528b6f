using System;
using System.Diagnostics;
using SellaVan.Core.Common;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Formulas
{
    internal static class StatementLineOptimizer
    {
        internal static statement_line OptimizeStatementLine(Optimizator @this, statement_line s)
        {
            Optimizator with_value = @this;
            statement statament = s.Statament;
            if (statament.IsAssignVar)
            {
                statement.AssignVar assignVar = (statement.AssignVar)statament;
                Guid item2 = assignVar.Item2;
                string item = assignVar.Item1;
                string item2_4 = assignVar.Item3;
                statement_block item4 = assignVar.Item4;
                statement_block statement_block = with_value.optimizate_statament_block(item4);
                return statement_block.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewAssignVar(item, item2, item2_4, statement_block), s.Id);
            }
            if (statament.IsAssignFunc)
            {
                statement.AssignFunc assignFunc = (statement.AssignFunc)statament;
                Guid item2 = assignFunc.Item2;
                FSharpList<string> item = assignFunc.Item4;
                FSharpList<Tuple<string, Guid, Guid, expression_block>> item2_4 = assignFunc.Item5;
                string item4 = assignFunc.Item1;
                Guid item3 = assignFunc.Item3;
                statement_block item5 = assignFunc.Item6;
                statement_block statement_block = with_value.optimizate_statament_block(item5);
                return statement_block.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewAssignFunc(item4, item2, item3, item, item2_4, statement_block), s.Id);
            }
            if (statament.IsStatementBlock)
            {
                statement_block item = ((statement.StatementBlock)statament).Item;
                statement_block statement_block = with_value.optimizate_statament_block(item);
                return statement_block.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewStatementBlock(statement_block), s.Id);
            }
            if (statament.IsIfThen)
            {
                statement.IfThen ifThen = (statement.IfThen)statament;
                statement_block item2 = ifThen.Item2;
                expression_block item = ifThen.Item1;
                statement_block statement_block = with_value.optimizate_statament_block(item2);
                return statement_block.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewIfThen(item, statement_block), s.Id);
            }
            if (statament.IsIfThenElse)
            {
                statement.IfThenElse ifThenElse = (statement.IfThenElse)statament;
                statement_block item2 = ifThenElse.Item2;
                statement_block item3 = ifThenElse.Item3;
                expression_block item4 = ifThenElse.Item1;
                statement_block statement_block = with_value.optimizate_statament_block(item2);
                statement_block statement_block2 = with_value.optimizate_statament_block(item3);
                if (statement_block.Item.Length == 0 && statement_block2.Item.Length == 0)
                {
                    return new statement_line(statement.NoStatament, s.Id);
                }
                else if (statement_block2.Item.Length == 0)
                {
                    return new statement_line(statement.NewIfThen(item4, statement_block), s.Id);
                }
                else if (statement_block.Item.Length == 0)
                {
                    expression_block item4_ = new expression_block(expression.NewNot(item4), item4.StartId, item4.EndId);
                    return new statement_line(statement.NewIfThen(item4_, statement_block2), s.Id);
                }
                else
                {
                    return new statement_line(statement.NewIfThenElse(item4, statement_block, statement_block2), s.Id);
                }
            }
            if (statament.IsFor)
            {
                statement.For @for = (statement.For)statament;
                expression_block item4 = @for.Item4;
                expression_block item2 = @for.Item2;
                expression_block item3 = @for.Item3;
                string item = @for.Item1;
                statement_block item5 = @for.Item5;
                statement_block statement_block = with_value.optimizate_statament_block(item5);
                return statement_block.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewFor(item, item2, item3, item4, statement_block), s.Id);
            }
            if (statament.IsDrawing)
            {
                statement_block drawing = with_value.optimizate_statament_block(((statement.Drawing)statament).Item);
                return new statement_line(statement.NewDrawing(drawing), s.Id);
            }
            if (!statament.IsWhile)
            {
                return s;
            }
            statement.While @while = (statement.While)statament;
            expression_block item2_ = @while.Item1;
            statement_block item6 = @while.Item2;
            statement_block statement_block_ = with_value.optimizate_statament_block(item6);
            return statement_block_.Item.Length == 0 ? new statement_line(statement.NoStatament, s.Id) : new statement_line(statement.NewWhile(item2_, statement_block_), s.Id);
        }

        [Serializable]
        internal class StatementBlockOptimizerFunc : FSharpFunc<statement_block, statement_block>
        {
            public Optimizator Optimizer;

            internal StatementBlockOptimizerFunc(Optimizator optimizer)
            {
                this.Optimizer = optimizer;
            }

            public override statement_block Invoke(statement_block block)
            {
                return Optimizer.optimizate_statament_block(block);
            }
        }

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

            public override FSharpList<statement_line> Invoke(FSharpList<statement_line> acc, statement_line s)
            {
                statement_line statement_line = StatementLineOptimizer.OptimizeStatementLine(this.@this, s);

                return statement_line.Statament.IsNoStatament ? acc : Operators.op_Append(acc, FSharpList<statement_line>.Cons(statement_line, FSharpList<statement_line>.Empty));
            }
        }
    }
}
