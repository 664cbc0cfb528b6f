/*
 * Arrowhead shapes a line end can take, with None for a plain end.
 */
namespace SellaVan.Common.Drawing
{
    public enum ArrowheadStyle
    {
        None,
        Vee,
        Tee,
        MessageStyle
    }
}
