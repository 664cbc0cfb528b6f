namespace SellaVan.Common.Drawing
{
    public enum LineStyle
    {
        Solid,
        Dashed,
        Dotted,
        Dot = Dotted,
        Chain
    }
}
