/*
 * Immutable closed numeric range. ExpandToInclude returns the covering range, and Intersect
 * returns the overlap or null; nothing checks that Min ≤ Max.
 */
namespace SellaVan.Common.Surface {
	public class Interval {
		public double Min { get; private set; }

		public double Max { get; private set; }

		public Interval(double min, double max) {
			Min = min;
			Max = max;
		}

		public Interval ExpandToInclude(Interval other) {
			return new Interval(other.Min < Min ? other.Min : Min, other.Max > Max ? other.Max : Max);
		}

		public double Length {
			get {
				return Max - Min;
			}
		}

		public Interval Intersect(Interval other) {
			Interval intervalToTest = new Interval(System.Math.Max(Min, other.Min), System.Math.Min(Max, other.Max));
			// Touching ends still count: [0,5] and [5,9] give [5,5], while [0,5] and [6,9] give
			// null.
			if (intervalToTest.Max >= intervalToTest.Min) {
				return intervalToTest;
			}
			return null;
		}

		public bool Intersects(Interval other) {
			return Intersect(other) != null;
		}
	}
}
