namespace SellaVan.Document.Views.Regions.MathExpression.Areas
{
    /// <summary>
    /// Marks areas drawn inside their own brackets, so they need no extra ones.
    /// </summary>
    public interface IBracketArea
    {
    }
}
