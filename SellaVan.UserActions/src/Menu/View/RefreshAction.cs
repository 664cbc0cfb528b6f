/*
 * Refreshes a document by reloading every reference region, then updating reference sizes and
 * recalculating. RefreshReferences walks the region tree recursively, entering nested containers
 * and block contents, and rebuilds each reference region by writing it to in-memory XML and
 * reading it back into the same object.
 */
using System.Linq;
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.View;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Regions.Reference;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils.Document.Readers;
using SellaVan.Common.Utils.Document.Readers.Reference;
using SellaVan.Common.Utils.Document.Writers;
using SellaVan.Common.Utils.Document.Writers.Reference;

namespace SellaVan.UserActions.Actions.Menu.View
{
	internal class RefreshAction : IRefreshAction
	{
		private readonly IDocumentEntity document;

		public RefreshAction(IDocumentEntity document)
		{
			this.document = document;
		}

		#region IAction Members

		public void Do()
		{
			// A null document makes Do do nothing.
			if (document != null)
			{
				RefreshReferences(document, document.Root);

				// Sizes and calculation run only after every reference has been reloaded.
				document.Root.UpdateReferencesSize();
				document.Calculation.Calculate();
			}
		}

		private static void RefreshReferences(IDocumentEntity documentEntity, IRegionContainer regionContainer)
		{
			foreach (IRegion region in regionContainer.Regions)
			{
				// Branch order matters: a region matching several interfaces takes the first test
				// that fits, so a reference region is never walked as a container.
				if (region is IReferenceRegion)
				{
					IReferenceRegion referenceRegion = region as IReferenceRegion;
					// A temporary wrapper; the writer's output is added under it and the reader
					// takes its first child.
					var xElement = new System.Xml.Linq.XElement("parent");

					var writerInfo = new RegionWriterInfo
					                 {
					                 	Document = xElement.Document,
					                 	CanvasPath = documentEntity.Path,
					                 	DocumentTranslation = documentEntity.DocumentTranslation,
					                 	Standard = documentEntity.ActiveStandard
					                 };

					xElement.Add(
						new ReferenceWriterMemory(writerInfo).Write(referenceRegion));

					var readerInfo = new RegionReaderInfo
					                 {
					                 	ParentRegionContainer = regionContainer,
					                 	CanvasPath = documentEntity.Path,
					                 	Standard = documentEntity.ActiveStandard,
					                 	DocumentTranslation = documentEntity.DocumentTranslation,
					                 	PageGrid = documentEntity.Page
					                 };

					// Reads into the existing referenceRegion, so the same object stays in its
					// container while it is reloaded.
					new ReferenceReaderMemory(readerInfo).Read(referenceRegion, xElement.Elements().First());
				}
				else if (region is IRegionContainer)
				{
					RefreshReferences(documentEntity, region as IRegionContainer);
				}
				else if (region is IBlockRegion)
				{
					RefreshReferences(documentEntity, (region as IBlockRegion).BlockContainer);
				}
			}
		}

		#endregion
	}
}
