using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Utils.Document.Readers
{
    /// <summary>
    /// Информация.
    /// </summary>
    public class RegionReaderInfo
    {
        /// <summary>
        /// Родительский регион.
        /// </summary>
        public IRegionContainer ParentRegionContainer { get; set; }

        /// <summary>
        /// Путь к файлу данных холста.
        /// </summary>
        public string CanvasPath { get; set; }

        /// <summary>
        /// Путь к родительскому регионы.
        /// </summary>
        public string ParentPath { get; set; }

        /// <summary>
        /// Стандарт.
        /// </summary>
        public DocumentStandard Standard { get; set; }

        /// <summary>
        /// Context translation.
        /// </summary>
        public IDocumentTranslation DocumentTranslation { get; set; }

        /// <summary>
        /// Page grid.
        /// </summary>
        public IPageGrid PageGrid { get; set; }
    }
}
