/*
 * Holds the geometry of an arc: two radii, start and end points, a rotation angle, and the
 * clockwise and large-arc flags. The constructor sets all of them through private setters, and
 * this class does not change them afterwards. Line and fill styling comes from DrawingShape.
 */
namespace SellaVan.Model.Drawing
{
	using SellaVan.Common.Drawing;

	internal class Arc : DrawingShape, IArc
	{
		#region Constructor

		public Arc(double radiusX, double radiusY, double startX, double startY, double endX, double endY, double rotationAngle, bool isClockwise, bool isLargeArc)
		{
			this.RadiusX = radiusX;
			this.RadiusY = radiusY;
			this.StartX = startX;
			this.StartY = startY;
			this.EndX = endX;
			this.EndY = endY;
			this.RotationAngle = rotationAngle;
			this.IsClockwise = isClockwise;
			this.IsLargeArc = isLargeArc;
		}
		#endregion

		#region IArc Members

		public double RadiusX { get; private set; }

		public double RadiusY { get; private set; }

		public double StartX { get; private set; }

		public double StartY { get; private set; }


		public double EndX { get; private set; }

		public double EndY { get; private set; }

		public double RotationAngle { get; private set; }

		public bool IsClockwise { get; private set; }

		public bool IsLargeArc { get; private set; }
		#endregion
	}
}
