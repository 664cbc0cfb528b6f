/*
 * Point arithmetic that treats the second point as a vector: (1,2).Add((3,4)) is (4,6), and
 * (1,2).Subtract((3,4)) is (-2,-2).
 */
using System.Windows;

namespace SellaVan.Common.Extenders {
	public static class PointExtender {
		public static Point Add(this Point point, Point pt1) {
			return Point.Add(point, new Vector(pt1.X, pt1.Y));
		}

		public static Point Subtract(this Point point, Point pt1) {
			return Point.Subtract(point, new Vector(pt1.X, pt1.Y));
		}
	}
}
