/*
 * Holds a document's region, lines and linked-regions managers. The setters are internal, so only
 * code in this assembly, such as TranslatedDocumentEntity, fills them.
 */
namespace SellaVan.Model.Document
{
	using SellaVan.Common.Document;
	using SellaVan.Common.Regions;

	internal class DocumentManagers : IDocumentManagers
	{
		#region IDocumentManagers Members

		public IRegionManager Region { get; internal set; }

		public IDocumentLines Lines { get; internal set; }

		public ILinkedRegionsManager LinkedRegions { get; internal set; }

		#endregion
	}
}
