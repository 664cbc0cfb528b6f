namespace SellaVan.Common.Selection
{
    public enum SelectionMethod
    {
        Window,
        Crossing
    }
}
