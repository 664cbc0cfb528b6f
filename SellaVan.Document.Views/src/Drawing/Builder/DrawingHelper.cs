using System.Globalization;
using System.Windows;
using System.Windows.Media;
using SellaVan.Common.Regions.Drawing;
using SellaVan.Common.Utils.Drawing;

namespace SellaVan.Document.Views.Regions.Drawing.Builder
{
    /// <summary>
    /// Converts drawing coordinates (in the drawing's unit, y pointing up) to the view's.
    /// </summary>
    internal class DrawingHelper
    {
        private readonly IDrawingRegion drawingRegion;

        public DrawingHelper(IDrawingRegion drawingRegion)
        {
            this.drawingRegion = drawingRegion;
        }

        /// <summary>
        /// Converts a length in the drawing's unit to pixels.
        /// </summary>
        public double Scale(double value)
        {
            return DrawingUnitConverter.ConvertTo(value, drawingRegion.UnitType);
        }

        /// <summary>
        /// Turns a y coordinate (pointing up) into one pointing down, so that the top edge of the
        /// viewport (View.Top + View.Height) comes out at the top of the drawing.
        /// </summary>
        public double TransformY(double y)
        {
            return drawingRegion.Viewport.View.Height - y;
        }

        public Size MeasureString(string text, double fontSize, Typeface typeface)
        {
            var formattedText = new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeface, fontSize, Brushes.Black);
            return new Size(formattedText.WidthIncludingTrailingWhitespace, formattedText.Height);
        }
    }
}
