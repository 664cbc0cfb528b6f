using System;
using Microsoft.FSharp.Collections;
using SellaVan.Core.Common;

namespace SellaVan.Core
{
    public static partial class MathFunctions
    {
        /// <summary>
        /// The number a parameter holds; any other value is reported as not a scalar.
        /// </summary>
        internal static value.RNumber ScalarParameter(Functions.parameterItem parameter)
        {
            value.RNumber number = parameter.paramValue as value.RNumber;
            if (number == null)
            {
                throw new InvalidParameterType(parameter.rangeStart, parameter.rangeEnd, new NotScalar());
            }
            return number;
        }

        public partial class pow_Factory
        {
            /// <summary>
            /// pow(x, y): x to the power y, its units raised with it; y has no units.
            /// </summary>
            internal value f(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem first = st.Head;
                Functions.parameterItem second = st.Tail.Head;
                value.RNumber x = ScalarParameter(first);
                value.RNumber y = ScalarParameter(second);
                Units.CheckNoneUnit(y.Item2, second.rangeStart, second.rangeEnd);
                return value.NewRNumber(Math.Pow(x.Item1, y.Item1), Units.PowerUnit(x.Item2, y.Item1));
            }
        }

        public partial class nthroot_Factory
        {
            /// <summary>
            /// &amp;nthroot(x, n): the n-th root of x, its units with it; an odd root of a negative x is negative.
            /// </summary>
            internal value f(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem first = st.Head;
                Functions.parameterItem second = st.Tail.Head;
                value.RNumber x = ScalarParameter(first);
                value.RNumber n = ScalarParameter(second);
                Units.CheckNoneUnit(n.Item2, second.rangeStart, second.rangeEnd);
                double root = x.Item1 < 0.0 && Math.Abs(n.Item1 % 2.0) == 1.0
                    ? -Math.Pow(-x.Item1, 1.0 / n.Item1)
                    : Math.Pow(x.Item1, 1.0 / n.Item1);
                return value.NewRNumber(root, Units.PowerUnit(x.Item2, 1.0 / n.Item1));
            }
        }
    }
}
