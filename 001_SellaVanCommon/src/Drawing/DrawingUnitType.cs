namespace SellaVan.Common.Drawing
{
    public enum DrawingUnitType
    {
        Mm,
        Cm,
        Inch,
    }
}
