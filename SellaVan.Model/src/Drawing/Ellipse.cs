/*
 * Holds an ellipse's position and two radii, set once by the constructor, with line and fill
 * styling inherited from DrawingShape.
 */
namespace SellaVan.Model.Drawing
{
	using SellaVan.Common.Drawing;

	internal class Ellipse : DrawingShape, IEllipse
	{
		#region Constructor

		public Ellipse(double x, double y, double radiusX, double radiusY)
		{
			this.X = x;
			this.Y = y;
			this.RadiusX = radiusX;
			this.RadiusY = radiusY;
		}

		#endregion

		#region IEllipse Members

		public double X { get; private set; }

		public double Y { get; private set; }

		public double RadiusX { get; private set; }

		public double RadiusY { get; private set; }

		#endregion
	}
}
