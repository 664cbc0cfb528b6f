/*
 * Creates the info record for a new document entity and generates names for new documents.
 */
namespace SellaVan.Common.Document
{
    public interface IDocumentInfoManager
    {
        IDocumentInfo NewDocument(IDocumentEntity entity);

        string GenerateNewDocumentName(); 
    }
}
