/*
 * Creates the drawing model objects behind IDrawingFactory, with each method passing its arguments
 * unchanged to the matching constructor. The Factory attribute ties the class to IDrawingFactory,
 * and ModelLoader.Initialize registers this assembly's factories with FactoryLibrary.
 */
namespace SellaVan.Model.Drawing
{
	using SellaVan.Common.Drawing;
	using SellaVan.Common.Factories;

	[SellaVan.Common.Factories.Factory(typeof(IDrawingFactory))]
	internal class DrawingFactory : IDrawingFactory
	{
		#region IDrawingFactory Members

		public IDrawing Drawing()
		{
			return new Drawing();
		}

		public ILine Line(double x1, double y1, double x2, double y2)
		{
			return new Line(x1, y1, x2, y2);
		}

		public IRectangle Rectangle(double x1, double y1, double x2, double y2)
		{
			return new Rectangle(x1, y1, x2, y2);
		}

		public IEllipse Ellipse(double x, double y, double radiusX, double radiusY)
		{
			return new Ellipse(x, y, radiusX, radiusY);
		}

		public IArc Arc(double radiusX, double radiusY, double startX, double startY, double endX, double endY, double rotationAngle, bool isClockwise, bool isLargeArc)
		{
			return new Arc(radiusX, radiusY, startX, startY, endX, endY, rotationAngle, isClockwise, isLargeArc);
		}

		/// <summary>
		/// Text shapes are built as TextDrawing.
		/// </summary>
		public IText Text(string text, double x, double y)
		{
			return new TextDrawing(text, x, y);
		}
		#endregion
	}
}
