/*
 * A named, ordered collection of drawing shapes that grows through AddShape.
 */
namespace SellaVan.Model.Drawing
{
	using System.Collections.Generic;
	using SellaVan.Common.Drawing;

	internal class Drawing : IDrawing
	{
		#region Constructor

		public Drawing()
		{
		}

		#endregion

		#region IDrawing Members

		public string Name { get; set; }

		/// <summary>
		/// Returns the backing list itself, so later AddShape calls show up in it. Nulls and
		/// duplicates are kept as added.
		/// </summary>
		public IEnumerable<IDrawingShape> Shapes
		{
			get { return this.shapes; }
		}

		public void AddShape(IDrawingShape shape)
		{
			this.shapes.Add(shape);
		}

		private List<IDrawingShape> shapes = new List<IDrawingShape>();
		#endregion
	}
}
