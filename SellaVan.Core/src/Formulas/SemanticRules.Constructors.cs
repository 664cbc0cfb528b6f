/*
 * Constructors for the closure classes of SemanticRules. Each stores the analysis instance and,
 * where its check reports errors, the line id or source span that check needs. SemanticRules
 * creates a new instance on each call and hands it to F# list helpers such as ForAll and Iterate.
 * So every stored field is fixed at creation and read only later, when the helper invokes the
 * closure.
 */
namespace Formulas
{
    using System;
    using SellaVan.Core;
    using SellaVan.Core.Common;
    using Microsoft.FSharp.Collections;

    internal static partial class SemanticRules
    {
        internal partial class AnalyzeStatementFunc
        {
            internal AnalyzeStatementFunc(SemanticAnalysis @this)
            {
                this.@this = @this;
            }
        }

        internal partial class ExpressionBlockCheck
        {
            internal ExpressionBlockCheck(SemanticAnalysis @this, string lineId)
            {
                this.@this = @this;
                this.lineId = lineId;
            }
        }

        internal partial class LazyExpressionBlockCheck
        {
            internal LazyExpressionBlockCheck(SemanticAnalysis @this, string lineId)
            {
                this.@this = @this;
                this.lineId = lineId;
            }
        }

        internal partial class LazyArgsCheck
        {
            /// <summary>
            /// The argument list is kept as given and nothing is analysed here; the arguments are
            /// checked only when the lazy value built around this closure is forced.
            /// </summary>
            internal LazyArgsCheck(SemanticAnalysis @this, string lineId, FSharpList<expression_block> expressions)
            {
                this.@this = @this;
                this.lineId = lineId;
                this.expressions = expressions;
            }
        }

        internal partial class DuplicateParamReporter
        {
            /// <summary>
            /// Unlike the other constructors, this one takes the analysis last, so a caller passing
            /// arguments by position must keep this order; startId and endId become the span given
            /// to each duplicate-parameter error.
            /// </summary>
            internal DuplicateParamReporter(statement_line line, Guid startId, Guid endId, string name, SemanticAnalysis @this)
            {
                this.Line = line;
                this.StartId = startId;
                this.EndId = endId;
                this.name = name;
                this.@this = @this;
            }
        }

        internal partial class OptionalArgChecker
        {
            internal OptionalArgChecker(SemanticAnalysis @this, statement_line line)
            {
                this.@this = @this;
                this.Line = line;
            }
        }

        internal partial class ParamDeclarer
        {
            internal ParamDeclarer(SemanticAnalysis @this)
            {
                this.@this = @this;
            }
        }

        internal partial class EmptyFunctionBody
        {
            internal EmptyFunctionBody(SemanticAnalysis @this)
            {
                this.@this = @this;
            }
        }

        internal partial class VariableDeclarer
        {
            internal VariableDeclarer(SemanticAnalysis @this)
            {
                this.@this = @this;
            }
        }

        internal partial class StatementAnalyzer
        {
            internal StatementAnalyzer(SemanticAnalysis @this)
            {
                this.@this = @this;
            }
        }
    }
}
