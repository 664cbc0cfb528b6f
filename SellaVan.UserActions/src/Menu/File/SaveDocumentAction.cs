/*
 * Saves a document to a file and keeps the application's file lock, saved state and recent-file
 * list in step. SaveDocument asks for confirmation before converting the document type, writes the
 * file under the new name, moves the lock from the old name to the new one and marks the document
 * saved. Any exception rolls back the name and type and shows an error.
 */
using System;
using SellaVan.Common.Application;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.Properties;

namespace SellaVan.UserActions.Actions.Menu.File
{
    public class SaveDocumentAction
    {
        protected bool SaveDocument(string fileName, IDocumentEntity doc)
        {
            string oldFileName = doc.Info.FileName;
            DocumentType oldType = doc.Type;
            try
            {

                // Cancelling returns false before anything has changed, so no rollback is needed.
                if (doc.Type == DocumentType.TechnosoftDocument)
                {
                    string message = String.Format(Resources.SaveTechnosoftDocument, doc.Info.Name);
                    DialogButtons result = Program.Instance.UI.Dialogs.ShowOkCancelDialog(message, Program.Instance.Environment.ApplicationName);
                    if (result == DialogButtons.Cancel)
                        return false;
                    doc.Type = DocumentType.MathProgrammingDocument;
                }

                doc.Info.FileName = fileName;
                DocumentFile.Save(doc);

                // The old lock is released only when the name changes; resaving under the same
                // name goes straight to Lock.
                if (oldFileName != fileName)
                    Program.Instance.Documents.Unlock(oldFileName);

                Program.Instance.Documents.Lock(fileName);

                doc.SetIsSavedState();

                Program.Instance.RecentFiles.AddFile(fileName);
                return true;
            }
            catch
            {
                // Restores the values captured on entry, which also undoes the type conversion
                // when the write fails.
                doc.Info.FileName = oldFileName;
                doc.Type = oldType;

                Program.Instance.UI.Dialogs.ShowOkDialog(
                                                         String.Format(Resources.ErrorSaveFile,
                                                                       fileName),
                                                         Program.Instance.Environment.ApplicationName,
                                                         DialogIcons.Error);
                return false;
            }
        }
    }
}
