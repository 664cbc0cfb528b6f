/*
 * Exposes a statement-block optimizer as an F# function. The Optimizate property wraps this
 * instance in a function object, and optimizate_statament_block folds the block's lines through an
 * accumulator, starting from an empty list, to build a new block.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace SellaVan.Core.Common
{
    [Serializable]
    public class Optimizator
    {
        public FSharpFunc<statement_block, statement_block> Optimizate
        {
            get { return new Formulas.StatementLineOptimizer.StatementBlockOptimizerFunc(this); }
        }

        internal statement_block optimizate_statament_block(statement_block p)
        {
            FSharpList<statement_line> lines = p.Item;
            return statement_block.NewStatements(
                ListModule.Fold<statement_line, FSharpList<statement_line>>(
                    new Formulas.StatementLineOptimizer.StatementListAccumulator(this),
                    FSharpList<statement_line>.Empty,
                    lines));
        }
    }
}
