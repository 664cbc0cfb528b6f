/*
 * Keeps the list of open documents and, for each one with a file name, holds a read-only
 * FileStream on that file so it stays locked while the document is open. Both Initialize overloads
 * must run before documents are created or removed: one supplies the info and template managers,
 * the other the view manager. New and NewFromTemplate both end in AddDocument, which adds to the
 * list, sets the file name, hands the document to the view manager and then locks its file. Remove
 * does the reverse. GetUnlocker releases a lock for a short scope and restores it later.
 */
using System;
using System.Collections.Generic;
using System.IO;

using SellaVan.Common.Document;
using SellaVan.Common.Services;
using SellaVan.Common.Utils;
using SellaVan.Common.Commands.Factories.Menu;
using SellaVan.Model.Document;

namespace SellaVan.Model.Services
{
	public class DocumentEntityManager : IDocumentEntityManager
	{
		private readonly List<IDocumentEntity> documents = new List<IDocumentEntity>();
		/// <summary>
		/// Keyed by the Uri built from the file name, so the same path maps to one entry; a name
		/// that Uri cannot parse as absolute throws.
		/// </summary>
		private readonly Dictionary<Uri, FileStream> documentLocks = new Dictionary<Uri, FileStream>();

		private IDocumentViewManager viewManager;

		private DocumentTemplateManager documentTemplateManager;

		private IDocumentInfoManager InfoManager { get; set; }

		private IDocumentViewManager ViewManager
		{
			get { return viewManager; }
			set
			{
				viewManager = value;
				// Setting the view manager also registers it with the UI as a provider.
				Program.Instance.UI.RegisterProvider(ViewManager);
			}
		}

		public void Initialize(IDocumentInfoManager infoManager)
		{
			InfoManager = infoManager;

			documentTemplateManager = new DocumentTemplateManager(InfoManager);
			// The dispatcher is not stored; its handler on the save-settings event keeps it
			// referenced.
			new File.AutosaveDispatcher();
		}

		public void Initialize(IDocumentViewManager view)
		{
			ViewManager = view;
			ViewManager.ActiveDocumentChanged += ViewManager_ActiveDocumentChanged;
		}

		public IEnumerable<IDocumentEntity> All
		{
			get { return documents; }
		}

		public event EventHandler ActiveDocumentChanged;

		public IDocumentEntity ActiveDocument
		{
			// Null when no view manager has been set yet or no view is active.
			get { return ViewManager == null || ViewManager.ActiveDocument == null ? null : ViewManager.ActiveDocument.Document; }
		}

		public IDocumentEntity New(string fileName)
		{
			DocumentEntity documentEntity;

			// An empty name means an unsaved document built from the default template; any other
			// name gets a blank document with fresh info.
			if (fileName == string.Empty)
			{
				documentEntity = documentTemplateManager.NewDocumentFromDefaultTemplate();
			}
			else
			{
				documentEntity = new DocumentEntity();
				var documentInfo = InfoManager.NewDocument(documentEntity);
				documentEntity.Initialize(documentInfo, null);
			}
			AddDocument(documentEntity, fileName);

			return documentEntity;
		}

		public IDocumentEntity NewFromTemplate(string templateFileName)
		{
			var documentEntity = documentTemplateManager.NewDocumentFromTemplate(templateFileName);
			// The empty name gives the new document no file, so the template file itself is never
			// locked.
			AddDocument(documentEntity, string.Empty);

			return documentEntity;
		}

		public void Activate(IDocumentEntity documentEntity)
		{
			ViewManager.ActivateDocument(documentEntity);
		}

		public void Remove(IDocumentEntity documentEntity)
		{
			// Unlock runs first, using the file name the document has at this moment.
			Unlock(documentEntity.Info.FileName);

			documents.Remove(documentEntity);
			ViewManager.RemoveDocument(documentEntity);
		}

		public string GenerateNewName()
		{
			return InfoManager.GenerateNewDocumentName();
		}

		public IDocumentEntityUnlocker GetUnlocker(string fileName)
		{
			return new DocumentEntityUnlocker(this, fileName);
		}

		public void Lock(string fileName)
		{
			if (fileName != string.Empty && !IsLocked(fileName))
			{
				// FileMode.Open throws if the file does not exist; FileShare.Read lets other
				// readers open the file but blocks writers.
				documentLocks[new Uri(fileName)] = System.IO.File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
		}

		public void Unlock(string fileName)
		{
			if (fileName != string.Empty && IsLocked(fileName))
			{
				var uri = new Uri(fileName);
				// The stream is closed before its entry is dropped, so the lock is released and
				// not left open.
				documentLocks[uri].Close();
				documentLocks.Remove(uri);
			}
		}

		public void SetDocumentsStandard(DocumentStandard standard, bool alwaysSet)
		{
			// With alwaysSet false, only documents whose standard differs are changed and
			// refreshed; DocumentsStandardChanged is raised in every case, even with no documents.
			documents.ForEach(document =>
			{
				if (alwaysSet || document.ActiveStandard != standard)
				{
					document.ActiveStandard = standard;
					FactoryLibrary.Factory<IViewMenuCommandFactory>()
					              .Refresh(document).Execute();
				}
			});

			DocumentsStandardChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The empty default handler lets the event be raised without a null check.
		/// </summary>
		public event EventHandler DocumentsStandardChanged = (e, v) => { };

		internal bool IsLocked(string fileName)
		{
			return documentLocks.ContainsKey(new Uri(fileName));
		}

		private void ViewManager_ActiveDocumentChanged(object sender, EventArgs e)
		{
			// This event has no default handler, so it must be checked for null.
			if (ActiveDocumentChanged != null)
			{
				ActiveDocumentChanged(this, EventArgs.Empty);
			}
		}

		private void AddDocument(IDocumentEntity documentEntity, string fileName)
		{
			documents.Add(documentEntity);
			// The name is set before Lock reads it back from Info; an empty name skips the lock.
			documentEntity.Info.FileName = fileName;
			ViewManager.NewDocument(documentEntity);
			Lock(documentEntity.Info.FileName);
		}
	}
}
