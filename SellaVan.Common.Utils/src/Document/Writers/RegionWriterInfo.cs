/*
 * Holds what a region writer needs: the target XML document, the canvas path, the translation
 * store and the document standard. RegionCollectionWriter fills one per region, and writers read
 * it through Info.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Document.Translations;
using SellaVan.Common.Regions;
using SellaVan.Common.Utils.Document.Helpers;
using System.Xml.Linq;

namespace SellaVan.Common.Utils.Document.Writers
{
    public class RegionWriterInfo
    {
        public XDocument  Document
        {
            get;
            set;
        }

        public string CanvasPath
        {
            get;
            set;
        }

        public IDocumentTranslation DocumentTranslation
        {
            get;
            set;
        }

        public DocumentStandard Standard
        {
            get;
            set;
        }
    }
}
