using SellaVan.Common.Surface;
using SellaVan.Document.Model.Regions.Base;

namespace SellaVan.Document.Model.Regions.Document
{
    /// <summary>
    /// Implements region container manager for document container.
    /// </summary>
    public class DocumentContainerManager : AbstractCanvasContainerManager
    {
        public DocumentContainerManager(IRegionContainer regionContainer)
            : base(regionContainer)
        {
        }
    }
}
