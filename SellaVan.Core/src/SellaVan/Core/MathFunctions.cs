/*
 * Turns .NET math routines into functions and constants that an expression evaluator can look up
 * by name. Each marked factory class builds one function entry from a name, a count and a closure.
 * The closure pulls numbers from the argument list, passes each unit part and source range to
 * Units.CheckNoneUnit, applies the wrapped double routine, and rebuilds a number value. One- and
 * two-argument functions share two generic closures. min and max fold over any number of
 * arguments. nthroot and pow hand their work to the factory's own f method. The three constants
 * are built the same way and carry an empty unit map.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using SellaVan.Core.Common;
using Unit = SellaVan.Core.Common.Unit;
using SubFunctionList = Microsoft.FSharp.Collections.FSharpList<System.Tuple<string, System.Guid, System.Guid, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<SellaVan.Core.Functions.parameterItem>, Microsoft.FSharp.Core.FSharpFunc<SellaVan.Core.Common.IEvaluator, SellaVan.Core.Common.value>>>>;

namespace SellaVan.Core
{
    public static partial class MathFunctions
    {
        /// <summary>
        /// Builds the entry for any single-argument math function. It passes 1, matching the one
        /// argument the closure reads, along with empty lists and a OneParameterClosure around
        /// func.
        /// </summary>
        public static Functions.functionItem one_parameter_function(string name, FSharpFunc<double, double> func)
        {
            return new Functions.functionItem(name, 1, FSharpList<string>.Empty, SubFunctionList.Empty, new OneParameterClosure(func));
        }

        /// <summary>
        /// Same as one_parameter_function but with a count of 2. It uses TwoParameterClosure, whose
        /// wrapped function takes both numbers as a single tuple.
        /// </summary>
        public static Functions.functionItem add_two_parameter_function(string name, FSharpFunc<Tuple<double, double>, double> func)
        {
            return new Functions.functionItem(name, 2, FSharpList<string>.Empty, SubFunctionList.Empty, new TwoParameterClosure(func));
        }

        /// <summary>
        /// Runtime body shared by every single-argument function. It is an optimized two-argument
        /// F# closure, so the caller supplies the argument list and the evaluator in one Invoke
        /// call.
        /// </summary>
        internal class OneParameterClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public FSharpFunc<double, double> func;

            internal OneParameterClosure(FSharpFunc<double, double> func)
            {
                this.func = func;
            }

            /// <summary>
            /// Only the head of the list is read, so any further items are ignored. An empty list
            /// fails at st.Head before any math runs.
            /// </summary>
            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem parameter = st.Head;
                // ScalarParameter yields an RNumber whose Item1 is the magnitude and Item2 the
                // unit map; both parts are used below.
                value.RNumber number = ScalarParameter(parameter);
                // The unit check runs before the math, with the parameter's source range passed
                // along for reporting.
                Units.CheckNoneUnit(number.Item2, parameter.rangeStart, parameter.rangeEnd);
                // The result reuses the argument's own unit map instead of a fresh empty one. For
                // example, sin applied to 0.5 gives about 0.4794, carrying the input's Item2.
                return value.NewRNumber(func.Invoke(number.Item1), number.Item2);
            }
        }

        /// <summary>
        /// Runtime body shared by two-argument functions. It reads exactly the first two list
        /// items.
        /// </summary>
        internal class TwoParameterClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public FSharpFunc<Tuple<double, double>, double> func;

            internal TwoParameterClosure(FSharpFunc<Tuple<double, double>, double> func)
            {
                this.func = func;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem first = st.Head;
                // st.Tail.Head is the second argument; a list of one item fails here.
                Functions.parameterItem second = st.Tail.Head;
                value.RNumber firstNumber = ScalarParameter(first);
                value.RNumber secondNumber = ScalarParameter(second);
                // Each argument's unit is checked against its own range, so a report points at the
                // argument that failed.
                Units.CheckNoneUnit(firstNumber.Item2, first.rangeStart, first.rangeEnd);
                Units.CheckNoneUnit(secondNumber.Item2, second.rangeStart, second.rangeEnd);
                // The two magnitudes are packed as (first, second) in that order, and only the
                // first argument's unit map is carried into the result.
                return value.NewRNumber(func.Invoke(new Tuple<double, double>(firstNumber.Item1, secondNumber.Item1)), firstNumber.Item2);
            }
        }

        /// <summary>
        /// Each factory below follows the same shape: Build names the function and picks a helper
        /// for its arity.
        /// </summary>
        [Functions.FunctionFactory]
        public class abs_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // The name keeps its leading ampersand as written; the lookup key is exactly this
                // string.
                return one_parameter_function("&abs", new AbsFunction());
            }
        }

        internal class AbsFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                return Math.Abs(x);
            }
        }

        [Functions.FunctionFactory]
        public class acos_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("acos", new AcosFunction());
            }
        }

        internal class AcosFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Math.Acos returns radians in [0, π]; inputs outside [-1, 1] give NaN rather than
                // an exception.
                return Math.Acos(x);
            }
        }

        [Functions.FunctionFactory]
        public class asin_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("asin", new AsinFunction());
            }
        }

        internal class AsinFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Math.Asin returns radians in [-π/2, π/2]; out-of-range inputs give NaN.
                return Math.Asin(x);
            }
        }

        [Functions.FunctionFactory]
        public class atan_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("atan", new AtanFunction());
            }
        }

        internal class AtanFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                return Math.Atan(x);
            }
        }

        [Functions.FunctionFactory]
        public class ceil_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("ceil", new CeilFunction());
            }
        }

        internal class CeilFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Rounds toward positive infinity, so -2.7 becomes -2 and 2.1 becomes 3.
                return Math.Ceiling(x);
            }
        }

        [Functions.FunctionFactory]
        public class cos_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("cos", new CosFunction());
            }
        }

        internal class CosFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Input is taken in radians; cos(π) is -1.
                return Math.Cos(x);
            }
        }

        [Functions.FunctionFactory]
        public class cot_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("cot", new CotFunction());
            }
        }

        internal class CotFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Computed as the reciprocal of tan. At x = 0, tan is 0 and the double division
                // yields positive infinity instead of throwing.
                return 1.0 / Math.Tan(x);
            }
        }

        [Functions.FunctionFactory]
        public class csc_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("csc", new CscFunction());
            }
        }

        internal class CscFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Reciprocal of sin. At x = 0 this gives positive infinity; csc(π/2) is 1.
                return 1.0 / Math.Sin(x);
            }
        }

        [Functions.FunctionFactory]
        public class exp_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("exp", new ExpFunction());
            }
        }

        internal class ExpFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                return Math.Exp(x);
            }
        }

        [Functions.FunctionFactory]
        public class floor_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("floor", new FloorFunction());
            }
        }

        internal class FloorFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Rounds toward negative infinity, so -2.7 becomes -3, whereas trunc gives -2.
                return Math.Floor(x);
            }
        }

        [Functions.FunctionFactory]
        public class ln_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("ln", new LnFunction());
            }
        }

        internal class LnFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Natural logarithm. Zero gives negative infinity and negative inputs give NaN.
                return Math.Log(x);
            }
        }

        [Functions.FunctionFactory]
        public class ln0_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("ln0", new Ln0Function());
            }
        }

        internal class Ln0Function : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // An input of exactly zero returns negative infinity through this early branch.
                // Every other input, including negatives (which give NaN), goes to Math.Log.
                if (x == 0.0)
                {
                    return double.NegativeInfinity;
                }
                return Math.Log(x);
            }
        }

        [Functions.FunctionFactory]
        public class log_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // This single-argument log and the two-argument entry further down share the name
                // "log" but differ in their count (1 and 2).
                return one_parameter_function("log", new LogFunction());
            }
        }

        internal class LogFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Base-10 logarithm: log(1000) is 3.
                return Math.Log10(x);
            }
        }

        [Functions.FunctionFactory]
        public class round_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("round", new RoundFunction());
            }
        }

        internal class RoundFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Math.Round with no mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes
                // 4.
                return Math.Round(x);
            }
        }

        [Functions.FunctionFactory]
        public class sec_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("sec", new SecFunction());
            }
        }

        internal class SecFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Reciprocal of cos; sec(0) is 1.
                return 1.0 / Math.Cos(x);
            }
        }

        [Functions.FunctionFactory]
        public class sin_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("sin", new SinFunction());
            }
        }

        internal class SinFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                return Math.Sin(x);
            }
        }

        [Functions.FunctionFactory]
        public class sinc_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("sinc", new SincFunction());
            }
        }

        internal class SincFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // At zero, sin(x)/x would be 0/0 and yield NaN. The branch returns the limit value
                // 1 instead.
                if (x == 0.0)
                {
                    return 1.0;
                }
                // For x = π/2 this is 1 / 1.5708, about 0.6366.
                return Math.Sin(x) / x;
            }
        }

        [Functions.FunctionFactory]
        public class sqrt_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // Square root of a negative input gives NaN from Math.Sqrt.
                return one_parameter_function("&sqrt", new SqrtFunction());
            }
        }

        internal class SqrtFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                return Math.Sqrt(x);
            }
        }

        [Functions.FunctionFactory]
        public class tan_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("tan", new TanFunction());
            }
        }

        internal class TanFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                return Math.Tan(x);
            }
        }

        [Functions.FunctionFactory]
        public class trunc_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return one_parameter_function("trunc", new TruncFunction());
            }
        }

        internal class TruncFunction : FSharpFunc<double, double>
        {
            public override double Invoke(double x)
            {
                // Drops the fraction toward zero, so -2.7 becomes -2 and 2.7 becomes 2.
                return Math.Truncate(x);
            }
        }

        [Functions.FunctionFactory]
        public class log_2_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // Registered under "log" with a count of 2, next to the single-argument log.
                return add_two_parameter_function("log", new LogBaseFunction());
            }
        }

        internal class LogBaseFunction : FSharpFunc<Tuple<double, double>, double>
        {
            public override double Invoke(Tuple<double, double> tupledArg)
            {
                double a = tupledArg.Item1;
                double b = tupledArg.Item2;
                // The first argument is the value and the second is the base: Math.Log(8, 2) is 3.
                // The order follows the tuple built in TwoParameterClosure.
                return Math.Log(a, b);
            }
        }

        [Functions.FunctionFactory]
        public partial class nthroot_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // Unlike the simple functions, this entry's closure holds the factory itself, so
                // the work runs in the factory's f method.
                return new Functions.functionItem("&nthroot", 2, FSharpList<string>.Empty, SubFunctionList.Empty, new NthRootClosure(this));
            }
        }

        /// <summary>
        /// Thin adapter that lets the factory's f serve as the entry's closure.
        /// </summary>
        internal class NthRootClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public nthroot_Factory Factory;

            internal NthRootClosure(nthroot_Factory factory)
            {
                this.Factory = factory;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                // The list and evaluator are passed through unchanged, and f's value is returned
                // as is.
                return Factory.f(st, evaluator);
            }
        }

        [Functions.FunctionFactory]
        public partial class pow_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // Built like nthroot: the closure keeps this factory instance and defers to its f.
                return new Functions.functionItem("pow", 2, FSharpList<string>.Empty, SubFunctionList.Empty, new PowClosure(this));
            }
        }

        internal class PowClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public pow_Factory Factory;

            internal PowClosure(pow_Factory factory)
            {
                this.Factory = factory;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                // Forwards both arguments unchanged to the factory's f.
                return Factory.f(st, evaluator);
            }
        }

        [Functions.FunctionFactory]
        public class min_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // Uses -1 as the count instead of a fixed 1 or 2; Evaluate accepts any list of at
                // least one item.
                return new Functions.functionItem("min", -1, FSharpList<string>.Empty, SubFunctionList.Empty, new MinClosure(this));
            }

            internal value Evaluate(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                // The fold starts with the head's own value and then visits every item, head
                // included, so the first step compares the head with itself. For (3, 1, 2), the
                // accumulator goes 3, 3, 1, 1, giving 1.
                return ListModule.Fold<Functions.parameterItem, value>(new MinFoldStep(), st.Head.paramValue, st);
            }
        }

        /// <summary>
        /// Adapter from the closure shape to min_Factory.Evaluate.
        /// </summary>
        internal class MinClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public min_Factory Factory;

            internal MinClosure(min_Factory factory)
            {
                this.Factory = factory;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                return Factory.Evaluate(st, evaluator);
            }
        }

        internal class MinFoldStep : OptimizedClosures.FSharpFunc<value, Functions.parameterItem, value>
        {
            /// <summary>
            /// One fold step. Both the running value and the current item must be RNumber;
            /// otherwise it throws InvalidParameterType with NotScalar.
            /// </summary>
            public override value Invoke(value acc, Functions.parameterItem x)
            {
                value.RNumber itemNumber = x.paramValue as value.RNumber;
                value.RNumber accNumber = acc as value.RNumber;
                // On the first step, a non-number head fails here, and the error carries the
                // head's own range.
                if (accNumber != null && itemNumber != null)
                {
                    // Both units are checked against the current item's range, because the
                    // accumulator has no range of its own.
                    Units.CheckNoneUnit(accNumber.Item2, x.rangeStart, x.rangeEnd);
                    Units.CheckNoneUnit(itemNumber.Item2, x.rangeStart, x.rangeEnd);
                    // The accumulator's unit map is kept, so the result carries the first
                    // argument's unit.
                    return value.NewRNumber(Math.Min(accNumber.Item1, itemNumber.Item1), accNumber.Item2);
                }
                throw new InvalidParameterType(x.rangeStart, x.rangeEnd, new NotScalar());
            }
        }

        [Functions.FunctionFactory]
        public class max_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // Variadic like min, with the same -1 count.
                return new Functions.functionItem("max", -1, FSharpList<string>.Empty, SubFunctionList.Empty, new MaxClosure(this));
            }

            internal value Evaluate(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                // Same fold pattern as min: for (3, 1, 2), the accumulator goes 3, 3, 3, 3, giving
                // 3.
                return ListModule.Fold<Functions.parameterItem, value>(new MaxFoldStep(), st.Head.paramValue, st);
            }
        }

        /// <summary>
        /// Adapter from the closure shape to max_Factory.Evaluate.
        /// </summary>
        internal class MaxClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public max_Factory Factory;

            internal MaxClosure(max_Factory factory)
            {
                this.Factory = factory;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                return Factory.Evaluate(st, evaluator);
            }
        }

        internal class MaxFoldStep : OptimizedClosures.FSharpFunc<value, Functions.parameterItem, value>
        {
            /// <summary>
            /// Mirrors MinFoldStep but keeps the larger magnitude; the same type checks and unit
            /// checks apply.
            /// </summary>
            public override value Invoke(value acc, Functions.parameterItem x)
            {
                value.RNumber itemNumber = x.paramValue as value.RNumber;
                value.RNumber accNumber = acc as value.RNumber;
                if (accNumber != null && itemNumber != null)
                {
                    Units.CheckNoneUnit(accNumber.Item2, x.rangeStart, x.rangeEnd);
                    Units.CheckNoneUnit(itemNumber.Item2, x.rangeStart, x.rangeEnd);
                    // The accumulator's unit map is kept, as in min.
                    return value.NewRNumber(Math.Max(accNumber.Item1, itemNumber.Item1), accNumber.Item2);
                }
                throw new InvalidParameterType(x.rangeStart, x.rangeEnd, new NotScalar());
            }
        }

        /// <summary>
        /// Constant factories return a name paired with a value instead of a function entry.
        /// </summary>
        [Variables.VariableFactory]
        public class π_Variable : Variables.IVariableFactory
        {
            Tuple<string, value> Variables.IVariableFactory.Build()
            {
                // The empty unit dictionary gives a number with no units attached.
                return new Tuple<string, value>("π", value.NewRNumber(Math.PI, new Dictionary<Unit, double>()));
            }
        }

        [Variables.VariableFactory]
        public class e_Variable : Variables.IVariableFactory
        {
            Tuple<string, value> Variables.IVariableFactory.Build()
            {
                // The value comes from Math.Exp(1.0), computed when Build runs.
                return new Tuple<string, value>("e", value.NewRNumber(Math.Exp(1.0), new Dictionary<Unit, double>()));
            }
        }

        [Variables.VariableFactory]
        public class γ_Variable : Variables.IVariableFactory
        {
            Tuple<string, value> Variables.IVariableFactory.Build()
            {
                // The value is a fixed ten-decimal literal rather than a computed one, with no
                // units attached.
                return new Tuple<string, value>("γ", value.NewRNumber(0.5772156649, new Dictionary<Unit, double>()));
            }
        }
    }
}
