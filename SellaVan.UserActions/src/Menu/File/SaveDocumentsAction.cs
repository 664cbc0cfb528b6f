/*
 * Saves each document to its existing file, or runs save-as for documents without a file name, and
 * stops at the first one not saved.
 */
using System.Collections.Generic;
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;

namespace SellaVan.UserActions.Actions.Menu.File
{
	internal class SaveDocumentsAction : SaveDocumentAction, ISaveDocumentsAction
	{
		private IEnumerable<IDocumentEntity> Documents { get; set; }

		public SaveDocumentsAction(IEnumerable<IDocumentEntity> documents)
		{
			Documents = documents;
			Cancelled = false;
		}

		public void Do()
		{
			foreach (IDocumentEntity doc in Documents)
			{
				Cancelled = Save(doc);
				if (Cancelled)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Returns true when the document was not saved, either because save-as was cancelled or
		/// because saving to the known file failed; a failed save thus counts as cancelling.
		/// </summary>
		private bool Save(IDocumentEntity doc)
		{
			string fileName = doc.Info.FileName;

			if (string.IsNullOrEmpty(fileName))
			{
				ISaveAsDocumentsAction saveAsAction = FactoryLibrary.Factory<IFileMenuActionFactory>().SaveAs(new[] {doc});
				saveAsAction.Do();

				return saveAsAction.Cancelled;
			}
			else
			{
				return !SaveDocument(fileName, doc);
			}
		}

		public bool Cancelled { get; private set; }
	}
}
