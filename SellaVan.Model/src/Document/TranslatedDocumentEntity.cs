/*
 * Builds a translated view of a document entity under a group name. The root region comes from the
 * registered region factory, and a new set of managers is created around it. The region and
 * linked-regions managers are given this translated entity, while the lines manager is given the
 * underlying document entity.
 */
namespace SellaVan.Model.Document
{
	using SellaVan.Common.Document.Translations;
	using SellaVan.Common.Regions.Document;
	using SellaVan.Common.Utils;
	using SellaVan.Document.Model.Regions;
	using SellaVan.Common.Document;

	public class TranslatedDocumentEntity : ITranslatedDocumentEntity
	{
		public TranslatedDocumentEntity(IDocumentEntity documentEntity, string groupName)
		{
			this.GroupName = groupName;
			this.Root = FactoryLibrary.Factory<SellaVan.Common.Regions.IRegionFactory>().DocumentRegion(documentEntity);
			this.Managers = new DocumentManagers()
			{
				Region = new RegionManager(this),
				Lines = new SellaVan.Model.Services.DocumentLinesManager(documentEntity),
				LinkedRegions = new SellaVan.Model.Services.LinkedRegionsManager(this)
			};
		}

		public string GroupName { get; set; }

		public IDocumentRegion Root { get; private set; }

		public IDocumentManagers Managers { get; private set; }
	}
}
