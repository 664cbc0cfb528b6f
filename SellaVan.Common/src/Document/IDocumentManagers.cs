/*
 * Gathers a document's region manager, line queries and linked-region groups behind one accessor.
 */
using SellaVan.Common.Regions;

namespace SellaVan.Common.Document
{
    public interface IDocumentManagers
    {
        IRegionManager Region { get; }
        IDocumentLines Lines { get; }
        ILinkedRegionsManager LinkedRegions { get; }
    }
}
