/*
 * Runs a save-as dialog for each document in turn and stops at the first one not saved, leaving
 * Cancelled true; an empty collection leaves it false.
 */
using System.Collections.Generic;
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;
using SellaVan.Common.ViewModel;

namespace SellaVan.UserActions.Actions.Menu.File
{
	internal class SaveAsDocumentsAction : SaveDocumentAction, ISaveAsDocumentsAction
	{
		private IEnumerable<IDocumentEntity> Documents { get; set; }

		public SaveAsDocumentsAction(IEnumerable<IDocumentEntity> documents)
		{
			Documents = documents;
			Cancelled = false;
		}

		public void Do()
		{
			foreach (IDocumentEntity doc in Documents)
			{
				Cancelled = !Save(doc);
				if (Cancelled)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Returns true only if OkAction ran and the save succeeded; res is read after
		/// ShowSaveFileDialog returns, so closing the dialog without OK leaves it false.
		/// </summary>
		private bool Save(IDocumentEntity doc)
		{
			bool res = false;

			var viewModel = FactoryLibrary.Factory<IViewModelFactory>().GetSaveAsFile();
			viewModel.FilesFilter = Program.Instance.FileManager.GetSaveFilesFilter(doc.Type);
			viewModel.FilterIndex = Program.Instance.FileManager.GetSaveFilesFilterIndex(doc.Type, doc.Path);
			viewModel.FileName = doc.Info.Name;
			viewModel.OkAction = delegate
			                     {
			                     	DocumentType oldType = doc.Type;
			                     	// The type follows the chosen file extension and is put back
			                     	// if saving fails, so a failed save leaves the document's type
			                     	// as it was.
			                     	doc.Type = Program.Instance.FileManager.GetDocumentTypeByExtension(viewModel.FileName);
			                     	res = SaveDocument(viewModel.FileName, doc);
			                     	if (!res)
			                     		doc.Type = oldType;
			                     };

			Program.Instance.UI.Dialogs.ShowSaveFileDialog(viewModel);

			return res;
		}

		public bool Cancelled { get; private set; }
	}
}
