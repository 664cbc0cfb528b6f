namespace SellaVan.Model.References
{
    public enum ReferenceItemType
    {
        /// <summary>
        /// Папка
        /// </summary>
        Folder = 0,

        /// <summary>
        /// Файл
        /// </summary>
        File = 1,

        /// <summary>
        /// Блок
        /// </summary>
        Block = 2
    }
}
