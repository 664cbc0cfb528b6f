/*
 * Implements the comparison and boolean operators for formula values, returning the unitless
 * numbers 1.0 for true and 0.0 for false. equal reduces any pair of values to a single truth
 * value: it walks equal-shaped matrices element by element through EqualityPredicate, and decides
 * mismatched kinds by probing f with (1.0, 1.0). compare works element-wise instead. It broadcasts
 * a scalar over a matrix through MatrixCompareMapper or ScalarCompareMapper, pairs same-shaped
 * matrices through MatrixElementCompare, and throws NotComparable or WrongArraysDimension in the
 * other cases. logical applies a boolean function to two numbers read as zero or nonzero. For
 * every number pair, units are checked against the py positions before the test runs. The closure
 * classes carry px, py, f and g so that each recursive call keeps the same tests and positions,
 * and px is only passed along, never read.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using SellaVan.Core.Common;

namespace SellaVan.Core
{
    public static class LogicalOperations
    {
        /// <summary>
        /// return true if, and only if, the two given objects are equals (regarding this function semantic)
        /// the given function should returns True (!=0) if f x y and False (=0) otherwise. In this case, it represents some sort of EQUAL
        /// g should display an error message in case of comparing two non comparable strings and return false anyway (example: "x">"y" should return false, it is not a mistake to compare "x" and "y" with a implementation of LowerThan for strings)
        /// </summary>
        public static value equal<T0>(value x, T0 px, value y, Tuple<Guid, Guid> py, FSharpFunc<double, FSharpFunc<double, bool>> f, FSharpFunc<string, FSharpFunc<string, bool>> g)
        {
            // Dispatches on the left operand's kind first, then on the right operand's kind.
            // Numbers compare with numbers, matrices with matrices and strings with strings.
            switch (x.Tag)
            {
                case value.Tags.RNumber:
                {
                    var leftNumber = ((value.RNumber)x);
                    switch (y.Tag)
                    {
                        case value.Tags.RNumber:
                        {
                            var rightNumber = ((value.RNumber)y);
                            var rightUnits = rightNumber.Item2;
                            var leftUnits = leftNumber.Item2;
                            var rightValue = rightNumber.Item1;
                            var leftValue = leftNumber.Item1;
                            // The unit check runs before f, using the two Guids of py as
                            // positions. f then sees only the raw doubles, so units affect the
                            // outcome only through this check.
                            Units.CheckEqualUnits(leftUnits, rightUnits, py.Item1, py.Item2);
                            if (FSharpFunc<double, double>.InvokeFast(f, leftValue, rightValue))
                            {
                                // The truth value never has a unit, whatever the units of the
                                // operands.
                                return value.NewRNumber(1.0, Common.Units.UNone);
                            }
                            else
                            {
                                return value.NewRNumber(0.0, Common.Units.UNone);
                            }
                        }
                        // For a mismatched kind, the result is the negation of f(1.0, 1.0). With
                        // an equality-like f, f(1, 1) is true, so a number against a string gives
                        // 0 (not equal). With a not-equal f, f(1, 1) is false, so the result is 1
                        // (they differ).
                        default:
                            if (FSharpFunc<double, double>.InvokeFast(f, 1.0, 1.0))
                            {
                                return value.NewRNumber(0.0, Common.Units.UNone);
                            }
                            else
                            {
                                return value.NewRNumber(1.0, Common.Units.UNone);
                            }
                    }
                }
                case value.Tags.RMatrice:
                {
                    var leftMatrix = ((value.RMatrice)x);
                    switch (y.Tag)
                    {
                        case value.Tags.RMatrice:
                        {
                            var rightMatrix = ((value.RMatrice)y);
                            var rightRows = rightMatrix.Item1;
                            var leftRows = leftMatrix.Item1;
                            var rightColumns = rightMatrix.Item2;
                            var leftColumns = leftMatrix.Item2;
                            var rightItems = rightMatrix.Item3;
                            var leftItems = leftMatrix.Item3;
                            bool sameDimensions;
                            // Both rows and columns must match. A 2x3 matrix against a 3x2 matrix
                            // fails here even though both hold 6 items.
                            if (leftRows == rightRows)
                            {
                                sameDimensions = (leftColumns == rightColumns);
                            }
                            else
                            {
                                sameDimensions = false;
                            }
                            bool allEqual;
                            if (sameDimensions)
                            {
                                // ForAll2 walks both item lists in step, calls equal on each pair,
                                // and stops at the first pair that gives false. It relies on
                                // equal-shaped matrices having item lists of equal length, because
                                // F#'s List.forall2 raises an exception when the lengths differ.
                                // Every pair must satisfy f, so [1;2] against [1;3] under a
                                // not-equal f gives 0, since the first pair is equal.
                                allEqual = ListModule.ForAll2<value, value>(new EqualityPredicate<T0>(px, py, f, g), leftItems, rightItems);
                            }
                            else
                            {
                                // Matrices of different shapes give 0 whatever f is. This differs
                                // from the mismatched-kind case, which negates the f(1.0, 1.0)
                                // probe.
                                allEqual = false;
                            }
                            if (allEqual)
                            {
                                return value.NewRNumber(1.0, Common.Units.UNone);
                            }
                            else
                            {
                                return value.NewRNumber(0.0, Common.Units.UNone);
                            }
                        }
                        // A matrix against a non-matrix uses the same negated probe of f as the
                        // number case.
                        default:
                            if (FSharpFunc<double, double>.InvokeFast(f, 1.0, 1.0))
                            {
                                return value.NewRNumber(0.0, Common.Units.UNone);
                            }
                            else
                            {
                                return value.NewRNumber(1.0, Common.Units.UNone);
                            }
                    }
                }
                case value.Tags.RString:
                {
                    var leftString = ((value.RString)x);
                    switch (y.Tag)
                    {
                        case value.Tags.RString:
                        {
                            var rightString = ((value.RString)y);
                            var rightText = rightString.Item;
                            var leftText = leftString.Item;
                            // Strings are decided only by g. f and units play no part.
                            if (FSharpFunc<string, string>.InvokeFast(g, leftText, rightText))
                            {
                                return value.NewRNumber(1.0, Common.Units.UNone);
                            }
                            else
                            {
                                return value.NewRNumber(0.0, Common.Units.UNone);
                            }
                        }
                        default:
                            if (FSharpFunc<double, double>.InvokeFast(f, 1.0, 1.0))
                            {
                                return value.NewRNumber(0.0, Common.Units.UNone);
                            }
                            else
                            {
                                return value.NewRNumber(1.0, Common.Units.UNone);
                            }
                    }
                }
                // Any other kind on the left, or a kind with no pairing above, falls back to the
                // negated probe of f(1.0, 1.0).
                default:
                    if (FSharpFunc<double, double>.InvokeFast(f, 1.0, 1.0))
                    {
                        return value.NewRNumber(0.0, Common.Units.UNone);
                    }
                    else
                    {
                        return value.NewRNumber(1.0, Common.Units.UNone);
                    }
            }
        }

        /// <summary>
        /// return a value corresponding to the comparison between two values. The value is 1 if the two values are equals, w.r.t. the given function, and
        /// 0 if not.
        /// the given function should returns True (!=0) if f x y and False (=0) otherwise. In this case, it represents some sort of EQUAL
        /// g should display an error message in case of comparing two non comparable strings and return false anyway (example: "x">"y" should return false, it is not a mistake to compare "x" and "y" with a implementation of LowerThan for strings)
        /// Raises the NotComparable exception when comparing two values that does not implements equality of LowerThan.
        /// </summary>
        public static value compare<T0>(value x, T0 px, value y, Tuple<Guid, Guid> py, FSharpFunc<double, FSharpFunc<double, bool>> f, FSharpFunc<string, FSharpFunc<string, bool>> g)
        {
            // Unlike equal, compare keeps matrix shape: a comparison involving a matrix returns a
            // matrix of per-element results. Pairs that cannot be compared throw instead of
            // returning 0.
            switch (x.Tag)
            {
                case value.Tags.RNumber:
                {
                    var leftNumber = ((value.RNumber)x);
                    switch (y.Tag)
                    {
                        case value.Tags.RNumber:
                        {
                            var rightNumber = ((value.RNumber)y);
                            var rightUnits = rightNumber.Item2;
                            var leftUnits = leftNumber.Item2;
                            var rightValue = rightNumber.Item1;
                            var leftValue = leftNumber.Item1;
                            // The units must match before f runs, the same rule equal applies to
                            // number pairs.
                            Units.CheckEqualUnits(leftUnits, rightUnits, py.Item1, py.Item2);
                            if (FSharpFunc<double, double>.InvokeFast(f, leftValue, rightValue))
                            {
                                return value.NewRNumber(1.0, Common.Units.UNone);
                            }
                            else
                            {
                                return value.NewRNumber(0.0, Common.Units.UNone);
                            }
                        }
                        case value.Tags.RMatrice:
                        {
                            var rightMatrix = ((value.RMatrice)y);
                            var rows = rightMatrix.Item1;
                            var columns = rightMatrix.Item2;
                            var items = rightMatrix.Item3;
                            // The scalar stays the left operand for every element. For example, 2
                            // < [1;3] compares 2<1 and 2<3 and gives [0;1].
                            var scalar = x;
                            // The result keeps the right matrix's rows and columns. A string
                            // element raises NotComparable through the recursive compare, because
                            // a number against a string has no case.
                            return value.NewRMatrice(rows, columns, ListModule.Map<value, value>(new MatrixCompareMapper<T0>(px, py, f, g, scalar), items));
                        }
                        default:
                            throw new NotComparable();
                    }
                }
                case value.Tags.RMatrice:
                {
                    var leftMatrix = ((value.RMatrice)x);
                    switch (y.Tag)
                    {
                        case value.Tags.RNumber:
                        {
                            var rows = leftMatrix.Item1;
                            var columns = leftMatrix.Item2;
                            var items = leftMatrix.Item3;
                            // Here the scalar stays the right operand. For example, [1;3] < 2
                            // compares 1<2 and 3<2 and gives [1;0].
                            var scalar = y;
                            return value.NewRMatrice(rows, columns, ListModule.Map<value, value>(new ScalarCompareMapper<T0>(px, py, f, g, scalar), items));
                        }
                        case value.Tags.RMatrice:
                        {
                            var rightMatrix = ((value.RMatrice)y);
                            var rightRows = rightMatrix.Item1;
                            var leftRows = leftMatrix.Item1;
                            var rightColumns = rightMatrix.Item2;
                            var leftColumns = leftMatrix.Item2;
                            var rightItems = rightMatrix.Item3;
                            var leftItems = leftMatrix.Item3;
                            bool sameDimensions;
                            if (leftRows == rightRows)
                            {
                                sameDimensions = (leftColumns == rightColumns);
                            }
                            else
                            {
                                sameDimensions = false;
                            }
                            if (sameDimensions)
                            {
                                // Map2 compares corresponding elements and returns a matrix of the
                                // left operand's shape with one result per pair.
                                return value.NewRMatrice(leftRows, leftColumns, ListModule.Map2<value, value, value>(new MatrixElementCompare<T0>(px, py, f, g), leftItems, rightItems));
                            }
                            else
                            {
                                // A shape mismatch is an error here, whereas equal answers 0 for
                                // the same case.
                                throw new WrongArraysDimension();
                            }
                        }
                        default:
                            throw new NotComparable();
                    }
                }
                case value.Tags.RString:
                {
                    var leftString = ((value.RString)x);
                    switch (y.Tag)
                    {
                        case value.Tags.RString:
                        {
                            var rightString = ((value.RString)y);
                            var rightText = rightString.Item;
                            var leftText = leftString.Item;
                            // As in equal, only g decides a pair of strings, and the result is a
                            // unitless 1.0 or 0.0.
                            if (FSharpFunc<string, string>.InvokeFast(g, leftText, rightText))
                            {
                                return value.NewRNumber(1.0, Common.Units.UNone);
                            }
                            else
                            {
                                return value.NewRNumber(0.0, Common.Units.UNone);
                            }
                        }
                        default:
                            // A string compared with a number or a matrix is not comparable, in
                            // either order.
                            throw new NotComparable();
                    }
                }
                default:
                    // Any left-operand kind other than number, matrix or string is rejected.
                    throw new NotComparable();
            }
        }

        /// <summary> 
        /// return a value, corresponding to the logical operation of the two given values. 
        /// The value is 1 if the two values respects the logical operation with respect to the given function, and 0 otherwise.
        /// f should satisfy this property: f True False cannot be equal to f False True
        /// the given function should returns True (!=0) and False (=0).
        /// Raises the NotScalar exception when one of the two given values is not a number of unit dimensionality.
        /// </summary>
        public static value logical<T0>(value x, T0 px, value y, Tuple<Guid, Guid> py, FSharpFunc<bool, FSharpFunc<bool, bool>> f)
        {
            switch (x.Tag)
            {
                case value.Tags.RNumber:
                {
                    var leftNumber = ((value.RNumber)x);
                    switch (y.Tag)
                    {
                        case value.Tags.RNumber:
                        {
                            var rightNumber = ((value.RNumber)y);
                            var rightUnits = rightNumber.Item2;
                            var leftUnits = leftNumber.Item2;
                            var rightValue = rightNumber.Item1;
                            var leftValue = leftNumber.Item1;
                            // Units must still match, even though only whether each value is zero
                            // matters for the logical test.
                            Units.CheckEqualUnits(leftUnits, rightUnits, py.Item1, py.Item2);
                            // Any nonzero number reads as true, so 0.5 and -2 are both true. NaN
                            // also reads as true, because NaN == 0.0 is false.
                            if (FSharpFunc<bool, bool>.InvokeFast(f, !(leftValue == 0.0), !(rightValue == 0.0)))
                            {
                                return value.NewRNumber(1.0, Common.Units.UNone);
                            }
                            else
                            {
                                return value.NewRNumber(0.0, Common.Units.UNone);
                            }
                        }
                        default:
                            // Only two plain numbers are accepted. A matrix or string on either
                            // side raises NotScalar.
                            throw new NotScalar();
                    }
                }
                default:
                    throw new NotScalar();
            }
        }

        /// <summary>
        /// The predicate that ForAll2 uses in equal. Each element pair goes back through equal with
        /// the same px, py, f and g, so nested matrices and mixed kinds follow the same rules as at
        /// the top level.
        /// </summary>
        [Serializable]
        internal class EqualityPredicate<T0> : OptimizedClosures.FSharpFunc<value, value, bool>
        {
            public T0 info;
            public Tuple<Guid, Guid> locations;
            public FSharpFunc<double, FSharpFunc<double, bool>> numberTest;
            public FSharpFunc<string, FSharpFunc<string, bool>> stringTest;

            internal EqualityPredicate(T0 info, Tuple<Guid, Guid> locations, FSharpFunc<double, FSharpFunc<double, bool>> numberTest, FSharpFunc<string, FSharpFunc<string, bool>> stringTest)
            {
                this.info = info;
                this.locations = locations;
                this.numberTest = numberTest;
                this.stringTest = stringTest;
            }

            public override bool Invoke(value left, value right)
            {
                var result = LogicalOperations.equal(left, info, right, locations, numberTest, stringTest);
                // In the shown code, equal returns only RNumber 1.0 or 0.0. Testing the number
                // against 1.0 therefore turns the truth value back into a bool for ForAll2.
                if (result.Tag == value.Tags.RNumber)
                {
                    var resultNumber = ((value.RNumber)result);
                    return resultNumber.Item1 == 1.0;
                }
                return false;
            }
        }

        /// <summary>
        /// The mapper for a scalar on the left against a matrix. It holds the scalar and passes it
        /// as the left argument of compare for each element.
        /// </summary>
        [Serializable]
        internal class MatrixCompareMapper<T0> : FSharpFunc<value, value>
        {
            public T0 info;
            public Tuple<Guid, Guid> locations;
            public FSharpFunc<double, FSharpFunc<double, bool>> numberTest;
            public FSharpFunc<string, FSharpFunc<string, bool>> stringTest;
            public value scalar;

            internal MatrixCompareMapper(T0 info, Tuple<Guid, Guid> locations, FSharpFunc<double, FSharpFunc<double, bool>> numberTest, FSharpFunc<string, FSharpFunc<string, bool>> stringTest, value scalar)
            {
                this.info = info;
                this.locations = locations;
                this.numberTest = numberTest;
                this.stringTest = stringTest;
                this.scalar = scalar;
            }

            public override value Invoke(value x)
            {
                return LogicalOperations.compare(scalar, info, x, locations, numberTest, stringTest);
            }
        }

        /// <summary>
        /// The mapper for a matrix on the left against a scalar. It passes the element as the left
        /// argument and the held scalar as the right.
        /// </summary>
        [Serializable]
        internal class ScalarCompareMapper<T0> : FSharpFunc<value, value>
        {
            public T0 info;
            public Tuple<Guid, Guid> locations;
            public FSharpFunc<double, FSharpFunc<double, bool>> numberTest;
            public FSharpFunc<string, FSharpFunc<string, bool>> stringTest;
            public value scalar;

            internal ScalarCompareMapper(T0 info, Tuple<Guid, Guid> locations, FSharpFunc<double, FSharpFunc<double, bool>> numberTest, FSharpFunc<string, FSharpFunc<string, bool>> stringTest, value scalar)
            {
                this.info = info;
                this.locations = locations;
                this.numberTest = numberTest;
                this.stringTest = stringTest;
                this.scalar = scalar;
            }

            public override value Invoke(value x)
            {
                return LogicalOperations.compare(x, info, scalar, locations, numberTest, stringTest);
            }
        }

        /// <summary>
        /// The Map2 mapper for two same-shaped matrices. It calls compare on each aligned pair, so
        /// nested matrices inside elements are compared recursively under the same rules.
        /// </summary>
        [Serializable]
        internal class MatrixElementCompare<T0> : OptimizedClosures.FSharpFunc<value, value, value>
        {
            public T0 info;
            public Tuple<Guid, Guid> locations;
            public FSharpFunc<double, FSharpFunc<double, bool>> numberTest;
            public FSharpFunc<string, FSharpFunc<string, bool>> stringTest;

            internal MatrixElementCompare(T0 info, Tuple<Guid, Guid> locations, FSharpFunc<double, FSharpFunc<double, bool>> numberTest, FSharpFunc<string, FSharpFunc<string, bool>> stringTest)
            {
                this.info = info;
                this.locations = locations;
                this.numberTest = numberTest;
                this.stringTest = stringTest;
            }

            public override value Invoke(value left, value right)
            {
                return LogicalOperations.compare(left, info, right, locations, numberTest, stringTest);
            }
        }
    }
}
