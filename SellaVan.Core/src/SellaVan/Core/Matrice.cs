/*
 * Provides the matrix functions rows, cols, max, min and linterp to the evaluator. Each is a
 * factory class marked with FunctionFactory whose Build returns a functionItem holding the
 * function's name, its argument count and a closure; the closure later receives the argument list
 * and the evaluator. Each closure reads its arguments from the head of the list and throws
 * InvalidParameterType with that argument's source range when a value has the wrong shape. max and
 * min fold over the matrix's element list, and linterp first validates two vectors and then
 * searches them segment by segment. Every result is a number with no unit.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using SellaVan.Core.Common;
using Unit = SellaVan.Core.Common.Unit;

namespace SellaVan.Core
{
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Matrice
    {
        /// <summary>
        /// Registers "rows" with an argument count of 1; RowsClosure does the evaluation.
        /// </summary>
        [Serializable]
        [Functions.FunctionFactory]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class rows_Factory : Functions.IFuncionFactory
        {
            /// <summary>
            /// The closure keeps this factory in Owner, so each Build call pairs a new closure with
            /// the same factory.
            /// </summary>
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return new Functions.functionItem("rows", 1, FSharpList<string>.Empty, FSharpList<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>>.Empty, new RowsClosure(this));
            }
        }

        /// <summary>
        /// Evaluates rows: the only argument must be an RMatrice, and the result is its Item1
        /// field.
        /// </summary>
        [Serializable]
        internal class RowsClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public Matrice.rows_Factory Owner;

            internal RowsClosure(Matrice.rows_Factory x)
            {
                this.Owner = x;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem head = st.Head;
                // Only the first parameter is read; its value is type-tested rather than cast, so
                // a non-matrix argument gets a NotMatrix error instead of a cast exception.
                value.RMatrice matrix = head.paramValue as value.RMatrice;
                if (matrix == null)
                {
                    throw new InvalidParameterType(head.rangeStart, head.rangeEnd, new NotMatrix());
                }
                // Item1 is returned as a unitless RNumber, so the result can feed other unit-free
                // arithmetic.
                return value.NewRNumber(matrix.Item1, Common.Units.UNone);
            }
        }

        /// <summary>
        /// Registers "cols" with an argument count of 1; same shape as rows_Factory but backed by
        /// ColsClosure.
        /// </summary>
        [Serializable]
        [Functions.FunctionFactory]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class cols_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return new Functions.functionItem("cols", 1, FSharpList<string>.Empty, FSharpList<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>>.Empty, new ColsClosure(this));
            }
        }

        /// <summary>
        /// Evaluates cols the same way RowsClosure evaluates rows, but returns the matrix's Item2
        /// field.
        /// </summary>
        [Serializable]
        internal class ColsClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public Matrice.cols_Factory Owner;

            internal ColsClosure(Matrice.cols_Factory x)
            {
                this.Owner = x;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem head = st.Head;
                value.RMatrice matrix = head.paramValue as value.RMatrice;
                if (matrix == null)
                {
                    throw new InvalidParameterType(head.rangeStart, head.rangeEnd, new NotMatrix());
                }
                // Item2 is returned unitless, mirroring rows, which returns Item1.
                return value.NewRNumber(matrix.Item2, Common.Units.UNone);
            }
        }

        /// <summary>
        /// Registers "max" with an argument count of 1; MaxClosure forwards the call to EvaluateMax
        /// on this factory.
        /// </summary>
        [Serializable]
        [Functions.FunctionFactory]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class max_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return new Functions.functionItem("max", 1, FSharpList<string>.Empty, FSharpList<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>>.Empty, new MaxClosure(this));
            }

            /// <summary>
            /// Folds MaxFolder over the matrix's element list (Item3), seeding the fold with the
            /// first element. A non-matrix argument throws NotMatrix. An empty element list fails
            /// at xs.Head before the fold starts.
            /// </summary>
            [CompilationArgumentCounts(new int[] {
                1,
                1
            })]
            internal value EvaluateMax(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem head = st.Head;

                value argument = head.paramValue;
                if (argument is value.RMatrice)
                {
                    value.RMatrice matrix = (value.RMatrice)argument;
                    FSharpList<value> xs = matrix.Item3;
                    // Because the seed is also the first list item, that element is compared with
                    // itself once. Example: elements [3; 7; 5] give max(3,3)=3, max(3,7)=7,
                    // max(7,5)=7.
                    return ListModule.Fold<value, value>(new MaxFolder(head), xs.Head, xs);
                }
                else
                {
                    throw new InvalidParameterType(head.rangeStart, head.rangeEnd, new NotMatrix());
                }
            }

        }

        /// <summary>
        /// Thin wrapper that adapts the two-argument closure call to Owner.EvaluateMax.
        /// </summary>
        [Serializable]
        internal class MaxClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public Matrice.max_Factory Owner;

            internal MaxClosure(Matrice.max_Factory x)
            {
                this.Owner = x;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                return this.Owner.EvaluateMax(st, evaluator);
            }
        }

        /// <summary>
        /// Pairwise step for max. Parameter holds the matrix argument, so unit and type errors
        /// point at that argument's source range.
        /// </summary>
        [Serializable]
        internal class MaxFolder : OptimizedClosures.FSharpFunc<value, value, value>
        {
            public Functions.parameterItem Parameter;

            internal MaxFolder(Functions.parameterItem p)
            {
                this.Parameter = p;
            }

            /// <summary>
            /// Both the accumulator and the element must be RNumber. Any other value, such as a
            /// nested matrix, falls through to NotMatrixOfScalarElements.
            /// </summary>
            public override value Invoke(value acc, value x)
            {
                if (acc is value.RNumber)
                {
                    value.RNumber x2 = (value.RNumber)acc;
                    if (x is value.RNumber)
                    {
                        value.RNumber x3 = (value.RNumber)x;
                        double item_ = x3.Item1;
                        Dictionary<Unit, double> du2 = x3.Item2;
                        Dictionary<Unit, double> du = x2.Item2;
                        double item = x2.Item1;
                        // Both operands are passed to CheckNoneUnit with the argument's range on
                        // every step, so every element, including the seed, is checked. The result
                        // is rebuilt with UNone rather than carrying a unit over.
                        Units.CheckNoneUnit(du, this.Parameter.rangeStart, this.Parameter.rangeEnd);
                        Units.CheckNoneUnit(du2, this.Parameter.rangeStart, this.Parameter.rangeEnd);
                        value result = value.NewRNumber(Math.Max(item, item_), Common.Units.UNone);
                        return result;
                    }
                }
                throw new InvalidParameterType(this.Parameter.rangeStart, this.Parameter.rangeEnd, new NotMatrixOfScalarElements());
            }
        }

        /// <summary>
        /// Registers "min" with an argument count of 1; MinClosure forwards the call to
        /// EvaluateMin.
        /// </summary>
        [Serializable]
        [Functions.FunctionFactory]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class min_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return new Functions.functionItem("min", 1, FSharpList<string>.Empty, FSharpList<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>>.Empty, new MinClosure(this));
            }

            /// <summary>
            /// Same steps as EvaluateMax, folding with MinFolder instead. A non-matrix argument
            /// throws NotMatrix, and an empty element list fails at xs.Head.
            /// </summary>
            [CompilationArgumentCounts(new int[] {
                1,
                1
            })]
            internal value EvaluateMin(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem head = st.Head;

                value argument = head.paramValue;
                if (argument is value.RMatrice)
                {
                    value.RMatrice matrix = (value.RMatrice)argument;
                    FSharpList<value> xs = matrix.Item3;
                    // Example: elements [4; -2; 9] fold as min(4,4)=4, min(4,-2)=-2, min(-2,9)=-2.
                    return ListModule.Fold<value, value>(new MinFolder(head), xs.Head, xs);
                }
                else
                {
                    throw new InvalidParameterType(head.rangeStart, head.rangeEnd, new NotMatrix());
                }
            }
        }

        /// <summary>
        /// Adapts the closure call to Owner.EvaluateMin.
        /// </summary>
        [Serializable]
        internal class MinClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public Matrice.min_Factory Owner;

            internal MinClosure(Matrice.min_Factory x)
            {
                this.Owner = x;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                return this.Owner.EvaluateMin(st, evaluator);
            }
        }

        /// <summary>
        /// Pairwise step for min, with the same checks as MaxFolder: both values must be RNumber
        /// and both are passed to CheckNoneUnit.
        /// </summary>
        [Serializable]
        internal class MinFolder : OptimizedClosures.FSharpFunc<value, value, value>
        {
            public Functions.parameterItem Parameter;

            internal MinFolder(Functions.parameterItem p)
            {
                this.Parameter = p;
            }

            public override value Invoke(value acc, value x)
            {
                if (acc is value.RNumber)
                {
                    value.RNumber x2 = (value.RNumber)acc;
                    if (x is value.RNumber)
                    {
                        value.RNumber x3 = (value.RNumber)x;
                        double item_ = x3.Item1;
                        Dictionary<Unit, double> du2 = x3.Item2;
                        Dictionary<Unit, double> du = x2.Item2;
                        double item = x2.Item1;
                        Units.CheckNoneUnit(du, this.Parameter.rangeStart, this.Parameter.rangeEnd);
                        Units.CheckNoneUnit(du2, this.Parameter.rangeStart, this.Parameter.rangeEnd);
                        // Math.Min of the two plain values; the result is unitless whatever units
                        // the inputs had.
                        value result = value.NewRNumber(Math.Min(item, item_), Common.Units.UNone);
                        return result;
                    }
                }
                throw new InvalidParameterType(this.Parameter.rangeStart, this.Parameter.rangeEnd, new NotMatrixOfScalarElements());
            }
        }

        /// <summary>
        /// Registers "linterp" with an argument count of 3: an x vector, a y vector and the point
        /// to evaluate.
        /// </summary>
        [Serializable]
        [Functions.FunctionFactory]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class linterp_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return new Functions.functionItem("linterp", 3, FSharpList<string>.Empty, FSharpList<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>>.Empty, new LinterpClosure(this));
            }
        }

        [Serializable]
        internal class LinterpClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public Matrice.linterp_Factory Owner;
            internal LinterpClosure(Matrice.linterp_Factory x)
            {
                this.Owner = x;
            }

            /// <summary>
            /// Arguments are read in order as x vector, y vector, then point. The x values must be
            /// strictly ascending, and the result is the value on the segment that FindInterval
            /// picks.
            /// </summary>
            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem vx = st.Head;
                Functions.parameterItem vy = st.Tail.Head;
                Functions.parameterItem v = st.Tail.Tail.Head;
                // Both vectors go through VectorElements, so each must be a one-row or one-column
                // matrix.
                FSharpList<value> xs = Matrice.VectorElements(vx);
                FSharpList<value> ys = Matrice.VectorElements(vy);
                // Fewer than two points means no segment exists. The error is reported at the y
                // vector's range even when the x vector is the short one.
                if (xs.Length != ys.Length || xs.Length < 2)
                {
                    throw new InvalidParameterType(vy.rangeStart, vy.rangeEnd, new WrongArraysDimension());
                }
                // The point must be a scalar without units. ScalarParameter extracts it, and then
                // CheckNoneUnit is applied to its unit map.
                value.RNumber point = MathFunctions.ScalarParameter(v);
                Units.CheckNoneUnit(point.Item2, v.rangeStart, v.rangeEnd);
                // Checks that the x values are strictly ascending. vx is passed for every range
                // slot, so unit and order errors all point at the x vector. The first two elements
                // and the remaining tail are passed separately because CheckOrdered walks
                // neighbouring pairs.
                Matrice.CheckOrdered(vx, vx, xs.Head, xs.Tail.Head, xs.Tail.Tail, vx, new StrictOrderPredicate());
                FSharpList<Tuple<value, value>> points = ListModule.Zip(xs, ys);
                // The first two (x, y) pairs form the starting segment, and points.Tail.Tail holds
                // the pairs that are left.
                Tuple<double, double, double, double> interval = Matrice.FindInterval(point.Item1, xs.Head, ys.Head, xs.Tail.Head, ys.Tail.Head, points.Tail.Tail);
                double x0 = interval.Item1;
                double y0 = interval.Item2;
                double x1 = interval.Item3;
                double y1 = interval.Item4;
                // Straight-line formula through (x0,y0) and (x1,y1). Example: xs=[0;10;20],
                // ys=[0;100;400], point 15 selects the segment 10..20, giving 100 + 5*300/10 =
                // 250. Point -5 uses the first segment (0 + -5*100/10 = -10). Point 30 uses the
                // last segment (100 + 20*300/10 = 700).
                return value.NewRNumber(y0 + (point.Item1 - x0) * (y1 - y0) / (x1 - x0), Common.Units.UNone);
            }
        }

        /// <summary>
        /// Ordering test that rejects equal neighbours. linterp uses it so that x1 - x0 in the
        /// formula is never zero.
        /// </summary>
        [Serializable]
        internal class StrictOrderPredicate : OptimizedClosures.FSharpFunc<double, double, bool>
        {
            internal StrictOrderPredicate()
            {
            }

            public override bool Invoke(double x, double y)
            {
                return x < y;
            }
        }

        /// <summary>
        /// Ordering test that accepts equal neighbours (x &lt;= y), for use with CheckOrdered.
        /// </summary>
        [Serializable]
        internal class LooseOrderPredicate : OptimizedClosures.FSharpFunc<double, double, bool>
        {
            internal LooseOrderPredicate()
            {
            }

            public override bool Invoke(double x, double y)
            {
                return x <= y;
            }
        }

        /// <summary>
        /// Returns the element list of a matrix that has Item1 == 1 or Item2 == 1. A non-matrix
        /// throws NotMatrix, and any other shape throws NotVector.
        /// </summary>
        internal static FSharpList<value> VectorElements(Functions.parameterItem p)
        {
            value.RMatrice matrix = p.paramValue as value.RMatrice;
            if (matrix == null)
            {
                throw new InvalidParameterType(p.rangeStart, p.rangeEnd, new NotMatrix());
            }
            // Either field being 1 is enough, so a 1x1 matrix also passes as a vector.
            if (matrix.Item1 != 1 && matrix.Item2 != 1)
            {
                throw new InvalidParameterType(p.rangeStart, p.rangeEnd, new NotVector());
            }
            return matrix.Item3;
        }

        /// <summary>
        /// Walks neighbouring pairs (a, b), with l holding the elements after b, and requires f(a,
        /// b) for each pair. Example with [1; 2; 4]: checks 1&lt;2, shifts to (2,4) with l empty,
        /// checks 2&lt;4, then returns.
        /// </summary>
        internal static void CheckOrdered(Functions.parameterItem vx, Functions.parameterItem vy, value a, value b, FSharpList<value> l, Functions.parameterItem v, FSharpFunc<double, FSharpFunc<double, bool>> f)
        {
            // The loop only runs while both a and b are RNumber. Breaking out on a non-number
            // reaches the NotMatrixOfScalarElements throw below.
            while (a is value.RNumber)
            {
                value.RNumber first = (value.RNumber)a;
                if (!(b is value.RNumber)) { break; }

                value.RNumber second = (value.RNumber)b;

                double item_ = second.Item1;
                Dictionary<Unit, double> du2 = second.Item2;
                Dictionary<Unit, double> du = first.Item2;
                double item = first.Item1;
                // a's units are checked against vx's range and b's units against vy's range.
                // linterp passes the same parameter for both.
                Units.CheckNoneUnit(du, vx.rangeStart, vx.rangeEnd);
                Units.CheckNoneUnit(du2, vy.rangeStart, vy.rangeEnd);
                if (!FSharpFunc<double, double>.InvokeFast<bool>(f, item, item_))
                {
                    throw new InvalidParameterType(v.rangeStart, v.rangeEnd, new NotAscendingOrder());
                }
                // TailOrNull is null only on the empty F# list, so this returns after the last
                // pair has been checked.
                if (l.TailOrNull == null)
                {
                    return;
                }
                FSharpList<value> l_ = l;
                l = l_.TailOrNull;
                a = b;
                b = l_.HeadOrDefault;
            }
            throw new InvalidParameterType(v.rangeStart, v.rangeEnd, new NotMatrixOfScalarElements());
        }

        /// <summary>
        /// Slides a window over consecutive (x, y) pairs. a_0/a_1 is the left point, b_0/b_1 the
        /// right point, and l holds the pairs not yet visited. It returns the first segment that
        /// fits xx, or the last segment.
        /// </summary>
        internal static Tuple<double, double, double, double> FindInterval(double xx, value a_0, value a_1, value b_0, value b_1, FSharpList<Tuple<value, value>> l)
        {
            while (a_0 is value.RNumber)
            {
                value.RNumber a = (value.RNumber)a_0;
                if (!(a_1 is value.RNumber)) { break; }

                value.RNumber b = (value.RNumber)a_1;
                if (!(b_0 is value.RNumber)) { break; }

                value.RNumber c = (value.RNumber)b_0;
                if (!(b_1 is value.RNumber)) { break; }

                value.RNumber d = (value.RNumber)b_1;
                double x1 = c.Item1;
                double x0 = a.Item1;
                double y1 = d.Item1;
                double y0 = b.Item1;
                // Picks the segment when xx lies in [x0, x1], or when xx is left of both ends.
                // With ascending x that second case can only hold on the first segment, so points
                // below the range extrapolate from the first segment.
                if ((xx < x0 && xx < x1) || (xx >= x0 && xx <= x1))
                {
                    return new Tuple<double, double, double, double>(x0, y0, x1, y1);
                }
                // No pairs are left, so the final segment is returned even though xx lies beyond
                // it; points above the range extrapolate from the last two points.
                if (l.TailOrNull == null)
                {
                    return new Tuple<double, double, double, double>(x0, y0, x1, y1);
                }
                FSharpList<Tuple<value, value>> tl = l;
                Tuple<value, value> tuple = tl.HeadOrDefault;
                l = tl.TailOrNull;
                a_0 = b_0;
                a_1 = b_1;
                b_0 = tuple.Item1;
                b_1 = tuple.Item2;
            }
            // Reached only when some pair holds a non-number, which can come from the y vector
            // since only the x values were checked; all four bounds are then zero.
            return new Tuple<double, double, double, double>(0.0, 0.0, 0.0, 0.0);
        }
    }
}
