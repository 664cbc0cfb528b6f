/*
 * Closes a set of documents, asking first whether to save the ones with unsaved edits. Edited
 * documents are listed by name in a Yes/No/Cancel dialog. Yes saves them through the file menu
 * factory's save action, and No skips saving. Cancel, or a cancelled save, sets Cancelled and
 * returns before anything is closed. Otherwise every document passed in is removed, whether edited
 * or not.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SellaVan.Common.Actions;
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Application;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.UserActions.Actions.Menu.File
{
    /// <summary>
    /// Closes documents.
    /// </summary>
    class CloseDocumentsAction : ICloseDocumentsAction
    {
        /// <summary>
        /// Gets collection of closed documents.
        /// </summary>
        public IEnumerable<IDocumentEntity> Documents { get; private set; }
        
        /// <summary>
        /// Gets a value indicating whether document closing was cancelled
        /// </summary>
        public bool Cancelled { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CloseDocumentsAction"/> class.
        /// </summary>
        /// <param name="documents">The documents.</param>
        public CloseDocumentsAction(IEnumerable<IDocumentEntity> documents)
        {
            // The sequence is stored as given, and Do enumerates it twice, once to filter and once
            // to remove, so it must yield the same documents both times.
            this.Documents = documents;
        }

        /// <summary>
        /// Performs action.
        /// </summary>
        public void Do()
        {
            // The list is materialized so that Count and the save action work on one fixed list.
            List<IDocumentEntity> editedDocuments = this.Documents.Where(doc => doc.IsEdited).ToList();

            // The leading line break puts the first name on its own line after the SaveChanges
            // text.
            StringBuilder editedFilesNames = new StringBuilder("\r\n");
            foreach (IDocumentEntity doc in editedDocuments)
            {
                editedFilesNames.AppendLine(doc.Info.Name);
            }

            // With no edited documents, no dialog appears and all documents close directly.
            if (editedDocuments.Count > 0)
            {
                DialogButtons buttons = Program.Instance.UI.Dialogs.ShowYesNoCancelDialog(Resources.SaveChanges + editedFilesNames, Program.Instance.Environment.ApplicationName);
                switch (buttons)
                {
                    case DialogButtons.No:
                        break;
                    case DialogButtons.Yes:
                        ISaveDocumentsAction saveAction = FactoryLibrary.Factory<IFileMenuActionFactory>().Save(editedDocuments);
                        saveAction.Do();
                        // A cancelled save is passed on to the caller, and returning leaves every
                        // document open.
                        this.Cancelled = saveAction.Cancelled;
                        if (this.Cancelled)
                        {
                            return;
                        }

                        break;
                    // Cancel, or any other result, aborts the close.
                    default:
                        this.Cancelled = true;
                        return;
                }
            }

            foreach (IDocumentEntity doc in this.Documents)
            {
                Program.Instance.Documents.Remove(doc);
            }
        }
    }
}
