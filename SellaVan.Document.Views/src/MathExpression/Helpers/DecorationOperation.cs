namespace SellaVan.Document.Views.Regions.MathExpression.Helpers
{
    public enum DecorationOperation
    {
        /// <summary>
        /// Добавить декорацию (надчеркивание).
        /// </summary>
        Add,

        /// <summary>
        /// Удалить декорацию.
        /// </summary>
        Remove,
    }
}
