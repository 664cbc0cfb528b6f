using SellaVan.Document.Model.Regions.Base;
using SellaVan.Common.Document;
using SellaVan.Common.Regions.Document;
using SellaVan.Document.Views.Regions;
using SellaVan.Common.Regions;
using System.Windows;

namespace SellaVan.Document.Model.Regions.Document
{
    /// <summary>
    /// Implements the document region.
    /// </summary>
    public class DocumentRegion : RegionContainer<DocumentRegionView>, IDocumentRegion
    {
        /// <summary>
        /// Gets the wrapping document entity.
        /// </summary>
        public IDocumentEntity Document { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentRegion"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        public DocumentRegion(IDocumentEntity document)
        {
            this.Document = document;
            this.Manager = new DocumentContainerManager(this);
        }
    }
}
