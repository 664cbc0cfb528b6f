/*
 * A translated document named by its group, with its own region root and managers.
 */
using SellaVan.Common.Regions.Document;

namespace SellaVan.Common.Document.Translations
{
    public interface ITranslatedDocumentEntity
    {
        string GroupName { get; set; }
        IDocumentRegion Root { get; }
        IDocumentManagers Managers { get; }
    }
}
