/*
 * Pairs a drawing unit type with its description text.
 */
namespace SellaVan.Common.Drawing
{
    public interface IDrawingUnit
    {
        DrawingUnitType Type { get; }
        string Description { get; }
    }
}
