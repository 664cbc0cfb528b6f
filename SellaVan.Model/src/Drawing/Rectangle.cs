/*
 * Holds a rectangle given by two corner points (X1, Y1) and (X2, Y2), set once by the constructor,
 * with line and fill styling inherited from DrawingShape.
 */
namespace SellaVan.Model.Drawing
{
	using SellaVan.Common.Drawing;

	internal class Rectangle : DrawingShape, IRectangle
	{
		#region Constructor

		public Rectangle(double x1, double y1, double x2, double y2)
		{
			this.X1 = x1;
			this.Y1 = y1;
			this.X2 = x2;
			this.Y2 = y2;
		}
		#endregion

		#region IRectangle Members

		public double X1 { get; private set; }

		public double Y1 { get; private set; }

		public double X2 { get; private set; }

		public double Y2 { get; private set; }

		public string Text { get; private set; }

		#endregion
	}
}
