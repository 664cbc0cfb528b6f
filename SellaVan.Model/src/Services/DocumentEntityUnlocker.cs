/*
 * Releases a file lock for the life of a using scope and restores it on Dispose.
 */
using SellaVan.Common.Document;

namespace SellaVan.Model.Services
{
	class DocumentEntityUnlocker : IDocumentEntityUnlocker
	{
		private DocumentEntityManager owner;
		private string fileName;

		internal DocumentEntityUnlocker(DocumentEntityManager owner, string fileName)
		{
			if (fileName != string.Empty && owner.IsLocked(fileName))
			{
				this.owner = owner;
				this.fileName = fileName;
				owner.Unlock(fileName);
			}
		}

		public void Dispose()
		{
			// Fields are set only when the constructor actually unlocked, so a file that was not
			// locked is never relocked.
			if (owner != null && fileName != null)
			{
				owner.Lock(fileName);
			}
		}
	}
}
