/*
 * Base of the drawing units offered for a drawing region: its unit type and display text.
 */
using SellaVan.Common.Drawing;

namespace SellaVan.Common.Utils.Drawing
{
    public abstract class DrawingUnit : IDrawingUnit
    {
        public abstract DrawingUnitType Type { get; }

        public abstract string Description { get; }
    }
}
