using SellaVan.Common.Document;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.Document
{
    /// <summary>
    /// Defines a root element of a document.
    /// </summary>
    public interface IDocumentRegion : IRegionContainer, IStaticRegionContainer, IRegion, IRegionModel
    {
        /// <summary>
        /// Gets a reference to the parent document entity of the root.
        /// </summary>
        IDocumentEntity Document { get; }
    }
}
