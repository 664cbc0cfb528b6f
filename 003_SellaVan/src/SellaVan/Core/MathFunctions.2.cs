using System;
using Microsoft.FSharp.Collections;
using SellaVan.Core.Common;

namespace SellaVan.Core
{
    public static partial class MathFunctions
    {
        public partial class pow_Factory
        {
            /// <summary>
            /// pow(x, y): x to the power y, its units raised with it; y has no units.
            /// </summary>
            internal value f(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem first = st.Head;
                Functions.parameterItem second = st.Tail.Head;
                value.RNumber x = first.paramValue as value.RNumber;
                if (x == null)
                {
                    throw new InvalidParameterType(first.rangeStart, first.rangeEnd, new NotScalar());
                }
                value.RNumber y = second.paramValue as value.RNumber;
                if (y == null)
                {
                    throw new InvalidParameterType(second.rangeStart, second.rangeEnd, new NotScalar());
                }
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
                value.RNumber x = first.paramValue as value.RNumber;
                if (x == null)
                {
                    throw new InvalidParameterType(first.rangeStart, first.rangeEnd, new NotScalar());
                }
                value.RNumber n = second.paramValue as value.RNumber;
                if (n == null)
                {
                    throw new InvalidParameterType(second.rangeStart, second.rangeEnd, new NotScalar());
                }
                Units.CheckNoneUnit(n.Item2, second.rangeStart, second.rangeEnd);
                double root = x.Item1 < 0.0 && Math.Abs(n.Item1 % 2.0) == 1.0
                    ? -Math.Pow(-x.Item1, 1.0 / n.Item1)
                    : Math.Pow(x.Item1, 1.0 / n.Item1);
                return value.NewRNumber(root, Units.PowerUnit(x.Item2, 1.0 / n.Item1));
            }
        }
    }
}
