namespace SellaVan.Common.Surface
{
    public enum HeaderFooterContentElement
    {
        Left,
        Center,
        Right
    }
}
