/*
 * Stroke patterns; Dot and Chain are aliases sharing the values of Dashed and Dotted.
 */
namespace SellaVan.Common.Drawing
{
    public enum LineStyle
    {
        Solid,
        Dashed,
        Dotted,
        Dot = Dashed,
        Chain = Dotted
    }
}
