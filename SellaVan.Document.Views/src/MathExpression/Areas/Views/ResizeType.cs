namespace SellaVan.Document.Views.Regions.MathExpression.Areas.Views
{
    /// <summary>
    /// Тип динамического изменения размера аргумента.
    /// </summary>
    public enum ResizeType
    {
        WE,
        NS,
        NWSE,
    }
}
