/*
 * Alignment targets: three horizontal ones followed by three vertical ones.
 */
namespace SellaVan.Common.Regions.Align
{
    public enum AlignTo
    {
        Left,
        Center,
        Right,
        Top,
        Middle,
        Bottom,
    }
}
