/*
 * The rest of Units: unit products, the unitless check, the seven SI base units as variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SellaVan.Core.Common;

namespace SellaVan.Core
{
    public static partial class Units
    {
        /// <summary>
        /// Callers get whatever Common.Units.UNone returns; no copy is made here.
        /// </summary>
        public static Dictionary<Unit, double> UNone
        {
            get { return Common.Units.UNone; }
        }

        /// <summary>
        /// y is copied first because MergeUnits writes into its second argument, so neither input
        /// changes. Exponents add and zero sums are removed, so {m:1, s:-1} times {s:1} gives
        /// {m:1}.
        /// </summary>
        public static Dictionary<Unit, double> MultiplyUnits(Dictionary<Unit, double> x, Dictionary<Unit, double> y)
        {
            return RemoveZeroUnits(MergeUnits(x, new Dictionary<Unit, double>(y)));
        }

        /// <summary>
        /// Passes when every exponent is zero, so {m:0} counts as unitless. Otherwise it throws
        /// InvalidParameterType carrying the range ids, the given map and the unitless map.
        /// </summary>
        public static void CheckNoneUnit(Dictionary<Unit, double> a, Guid startId, Guid endId)
        {
            if (a.Any(x => x.Value != 0.0))
            {
                throw new InvalidParameterType(startId, endId, new IncorrectUnits(a, Common.Units.UNone));
            }
        }

        /// <summary>
        /// Pairs the name with the number 1 carrying that unit at exponent 1, so the variable named
        /// "m" evaluates to 1 with units {m:1}.
        /// </summary>
        internal static Tuple<string, value> Build(string name)
        {
            Dictionary<Unit, double> units = new Dictionary<Unit, double>();
            units.Add(new Unit(name), 1.0);
            return new Tuple<string, value>(name, value.NewRNumber(1.0, units));
        }

        [Variables.VariableFactory]
        public partial class m_Variable
        {
            /// <summary>
            /// Each base-unit factory below differs only in the name it passes to Units.Build.
            /// </summary>
            public Tuple<string, value> Build()
            {
                return Units.Build("m");
            }
        }

        [Variables.VariableFactory]
        public partial class kg_Variable
        {
            public Tuple<string, value> Build()
            {
                return Units.Build("kg");
            }
        }

        [Variables.VariableFactory]
        public partial class cd_Variable
        {
            public Tuple<string, value> Build()
            {
                return Units.Build("cd");
            }
        }

        [Variables.VariableFactory]
        public partial class s_Variable
        {
            public Tuple<string, value> Build()
            {
                return Units.Build("s");
            }
        }

        [Variables.VariableFactory]
        public partial class A_Variable
        {
            public Tuple<string, value> Build()
            {
                return Units.Build("A");
            }
        }

        [Variables.VariableFactory]
        public partial class K_Variable
        {
            public Tuple<string, value> Build()
            {
                return Units.Build("K");
            }
        }

        [Variables.VariableFactory]
        public partial class mol_Variable
        {
            public Tuple<string, value> Build()
            {
                return Units.Build("mol");
            }
        }
    }
}
