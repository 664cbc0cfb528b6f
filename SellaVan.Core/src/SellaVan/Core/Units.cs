/*
 * Works on unit maps that pair each Unit with its exponent, so m/s² is {m:1, s:-2}.
 * CheckEqualUnits compares two maps and throws on any difference, while the other helpers invert,
 * raise or merge maps. Only MergeUnits writes into an argument; the rest return new dictionaries.
 * PowerUnit drops zero exponents through RemoveZeroUnits, but MergeUnits and InversUnit keep them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common;
using SellaVan.Core.Common;
using SellaVan.Core.Parser;


namespace SellaVan.Core
{
    public static partial class Units
    {

        public static void CheckEqualUnits(Dictionary<Unit, double> a, Dictionary<Unit,double> b, Guid startId, Guid endId)
        {
            // The count check runs first, so an explicit zero exponent, as in {m:1, s:0} against
            // {m:1}, fails here and throws IncorrectUnits without the ids.
            if (a.Count != b.Count)
            {
                throw new IncorrectUnits(a, b);
            }

            // With equal counts, finding every key of a in b with an equal exponent proves the key
            // sets match; exponents compare by exact double equality.
            bool allEqual = a.All(x =>
            {
                if (b.ContainsKey(x.Key))
                    return b[x.Key] == x.Value;
                else
                    return false;
            });
            if (!allEqual)
            {
                // A key or exponent mismatch is wrapped together with startId and endId.
                throw new InvalidParameterType(startId, endId, new IncorrectUnits(a, b));
            }

        }
        public static Dictionary<Unit, double> RemoveZeroUnits(Dictionary<Unit, double> a)
        {
            Dictionary<Unit, double> res = new Dictionary<Unit,double>();
            // All with an always-true lambda only visits every pair, and a is left unchanged.
            a.All(x =>
                {
                    if(x.Value != 0){
                        res.Add(x.Key, x.Value);
                    }
                return true;
            });
            return res;
           
        }
        internal static Dictionary<Unit, double> MergeUnits(Dictionary<Unit, double> x, Dictionary<Unit, double> y)
        {
            // Adds x's exponents into y in place and returns y itself; zero sums stay, e.g. {m:1}
            // into {m:-1, s:2} gives {m:0, s:2}.
            x.All(e =>
                {
                    if (y.ContainsKey(e.Key))
                    {
                       y[e.Key] = y[e.Key] + e.Value;
                    }
                    else
                        y[e.Key] = e.Value;
                    return true;
                });
            return y;
        }
        public static Dictionary<Unit, double> InversUnit(Dictionary<Unit, double> a)
        {
            Dictionary<Unit, double> res = new Dictionary<Unit, double>();
            a.All(x => { res.Add(x.Key, -x.Value); return true; });
            return res;
        }
        public static Dictionary<Unit, double> PowerUnit(Dictionary<Unit, double> a, double b)
        {
            Dictionary<Unit, double> res = new Dictionary<Unit, double>();
            // Each exponent is multiplied, e.g. {m:2, s:-1} with b = 0.5 gives {m:1, s:-0.5}; b =
            // 0 zeroes every exponent, so the result is empty.
            a.All(x => { res.Add(x.Key, (x.Value * b)); return true; });
            return RemoveZeroUnits(res);
        }

        #region Units

        [Serializable]
        public partial class m_Variable : Variables.IVariableFactory
        {

        }

        [Serializable]
        public partial class kg_Variable : Variables.IVariableFactory
        {

        }

        [Serializable]
        public partial class cd_Variable : Variables.IVariableFactory
        {

        }

        [Serializable]
        public partial class s_Variable : Variables.IVariableFactory
        {

        }

        [Serializable]
        public partial class A_Variable : Variables.IVariableFactory
        {

        }

        [Serializable]
        public partial class K_Variable : Variables.IVariableFactory
        {

        }

        [Serializable]
        public partial class mol_Variable : Variables.IVariableFactory
        {

        }
        #endregion
    }
}
