/*
 * Creates document info objects and makes default names from a static counter shared by all
 * instances, so successive names are "Document 1", "Document 2", and so on.
 */
using SellaVan.Common.Document;

namespace SellaVan.Model.Services
{
	class DocumentInfoManager : IDocumentInfoManager
	{
		private const string DocumentDefaultName = "Document ";
		private static int currentIndex;

		public IDocumentInfo NewDocument(IDocumentEntity entity)
		{
			return new DocumentInfo(entity);
		}

		public string GenerateNewDocumentName()
		{
			currentIndex++;
			return DocumentDefaultName + currentIndex;
		}
	}
}
