/*
 * Wraps a WPF Rect as a drawing viewport. The factory below creates it, and its Factory attribute
 * ties that factory to IDrawingViewportFactory.
 */
namespace SellaVan.Model.Drawing
{
	using SellaVan.Common.Drawing;
	using SellaVan.Common.Factories;
	using SellaVan.Common.Document;
	using SellaVan.Common.Regions.Drawing;
	using System.Windows;

	public class DrawingViewport : IDrawingViewport
	{
		#region Constructor

		public DrawingViewport(Rect view)
		{
			// Rect is a value type, so the viewport keeps its own copy of the rectangle.
			this.View = view;
		}
		#endregion

		#region IDrawingViewport Members

		public System.Windows.Rect View { get; private set; }

		#endregion
	}

	[SellaVan.Common.Factories.Factory(typeof(IDrawingViewportFactory))]
	public class DrawingViewportFactory : IDrawingViewportFactory
	{
		#region IDrawingViewportFactory Members

		public IDrawingViewport Viewport(System.Windows.Rect view)
		{
			return new DrawingViewport(view);
		}
		#endregion
	}
}
