/*
 * Keeps a tree of nested intervals along one axis and maps positions between an expanded axis and
 * a contracted one in which the top-level child intervals are collapsed away. Inserting and
 * removing keeps each node's children sorted by Min and disjoint, and places any interval that a
 * child contains under that child. The position and hit-test methods rely on that order to stop
 * scanning early. They look only at the direct children of the node they are called on, since
 * nested intervals lie inside those children.
 */
using System.Collections.Generic;
using System.Linq;
using SellaVan.Common.Surface;

namespace SellaVan.Document.Model.Surface
{
    public class AxisInterval : Interval
    {
        /// <summary>
        /// Children of the branch
        /// </summary>
        private List<AxisInterval> Childs = new List<AxisInterval>();

        /// <summary>
        /// Initializes a new instance of the <see cref="AxisInterval"/> class.
        /// </summary>
        /// <param name="interval">The interval.</param>
        public AxisInterval(Interval interval) : base(interval.Min, interval.Max) { }

        /// <summary>
        /// Inserts the interval.
        /// </summary>
        /// <param name="interval">The interval.</param>
        /// <returns></returns>
        public AxisInterval InsertInterval(Interval interval)
        {
            AxisInterval result;
            for (int i = 0; i < Childs.Count; i++ )
            {
                // Children are sorted, so the first child starting at or past the new interval's
                // end marks where the interval goes as a new sibling.
                if (Childs[i].Min >= interval.Max)
                {
                    result = new AxisInterval(interval);
                    Childs.Insert(i, result);
                    return result;
                }
                else if(Childs[i].Min <= interval.Min && Childs[i].Max >= interval.Max)
                {
                    // A child that encloses the interval takes it as a descendant, and the node
                    // returned is the one created inside that subtree.
                    return Childs[i].InsertInterval(interval);
                }
                else if(Childs[i].Min >= interval.Min && Childs[i].Min <= interval.Max)
                {
                    result = new AxisInterval(interval);
                    // The new interval adopts each following child that starts before its end,
                    // keeps their order, and takes their place in this list.
                    while (i < Childs.Count && Childs[i].Min < interval.Max)
                    {
                        result.Childs.Add(Childs[i]);
                        Childs.RemoveAt(i);
                    }
                    Childs.Insert(i, result);
                    return result;
                }
            }
            // Reached when no child starts at or after the interval's end, or when the list is
            // empty, so the interval goes last.
            result = new AxisInterval(interval);
            Childs.Add(result);
            return result;
        }

        /// <summary>
        /// Removes the interval.
        /// </summary>
        /// <param name="interval">The interval.</param>
        public void RemoveInterval(Interval interval)
        {
            for (int i = 0; i < Childs.Count; i++ )
            {
                if(Childs[i].Min == interval.Min && Childs[i].Max == interval.Max)
                {
                    // Removing a node moves its children into its slot in the same order, so
                    // nested intervals are kept and the siblings stay sorted.
                    var temp = Childs[i].Childs;
                    Childs.RemoveAt(i);
                    Childs.InsertRange(i, temp);
                    return;
                }
                else if (Childs[i].Min <= interval.Min && Childs[i].Max >= interval.Min)
                {
                    // The search goes down into the child that holds the interval's start; if no
                    // node matches exactly, nothing is removed.
                    Childs[i].RemoveInterval(interval);
                    return;
                }
            }
        }

        /// <summary>
        /// Calculates the contracted position.
        /// </summary>
        /// <param name="expandedPosition">The expanded position.</param>
        /// <returns></returns>
        public double CalculateContractedPosition(double expandedPosition)
        {
            double result = 0;
            for (int i = 0; i < Childs.Count; i++)
            {
                // Children ending at or before the position are removed whole, and the child
                // containing it removes only its part before the position. With children [2,5] and
                // [8,10] of Lengths 3 and 2, position 9 subtracts 3 + 1 and gives 5.
                if (Childs[i].Min <= expandedPosition && Childs[i].Max <= expandedPosition)
                {
                    result += Childs[i].Length;
                }
                else if (Childs[i].Min <= expandedPosition && Childs[i].Max >= expandedPosition)
                {
                    result += expandedPosition - Childs[i].Min;
                }
                else if (Childs[i].Min > expandedPosition)
                {
                    break;
                }
            }

            return expandedPosition - result;
        }

        /// <summary>
        /// Calculates the expanded position.
        /// </summary>
        /// <param name="contractedPosition">The contracted position.</param>
        /// <returns></returns>
        public double CalculateExpandedPosition(double contractedPosition)
        {
            var result = contractedPosition;
            for (int i = 0; i < Childs.Count; i++)
            {
                // Each child starting at or before the running result adds its Length, so later
                // children are compared with the shifted value. With the same children, contracted
                // 5 becomes 8 and then 10, while contracted 1 stays 1.
                if (Childs[i].Min <= result)
                {
                    result += Childs[i].Length;
                }
                else break;
            }
            return result;
        }

        /// <summary>
        /// Contains the specified point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns></returns>
        public bool Contains(double point)
        {
            for (int i = 0; i < Childs.Count; i++)
            {
                // Both ends count as inside, and the sorted order lets the loop stop at the first
                // child that starts past the point.
                if (Childs[i].Min <= point && Childs[i].Max >= point)
                {
                    return true;
                }
                else if (Childs[i].Min > point)
                {
                    break;
                }
            }
            return false;
        }
    }
}
