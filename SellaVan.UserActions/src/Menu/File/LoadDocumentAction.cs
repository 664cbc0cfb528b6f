/*
 * Opens a document file in the application, reusing an already open document with the same path.
 * Do skips an empty name and activates a matching open document. Otherwise it reads the file as
 * XML, and any load failure or rejected version check stops it there. On success a new document is
 * created through the file menu factory, filled by DocumentReader, recalculated and added to
 * recent files. The version check may convert the file on disk and reload it, so the XML read can
 * differ from the first load.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using SellaVan.Common.Actions.Factories.Menu;
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Application;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.Document.Versioning;
using SellaVan.Common.Utils.ExceptionHandling;
using SellaVan.Common.Utils.Properties;
using SellaVan.Common.ViewModel;
using SellaVan.Common.Actions;

namespace SellaVan.UserActions.Actions.Menu.File
{
    public class LoadDocumentAction : IAction
    {
        private readonly string fullFileName;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadDocumentAction"/> class.
        /// </summary>
        /// <param name="fileName">The document file name.</param>
        public LoadDocumentAction(string fileName)
        {
            fullFileName = fileName;
        }

        /// <summary>
        /// Load document.
        /// </summary>
        public void Do()
        {
            if (fullFileName == string.Empty)
            {
                return;
            }

            // Matching uses exact string equality of file names, so the same file under a
            // differently written path is not found here.
            var openDocument = Program.Instance.Documents.All.FirstOrDefault(doc => doc.Info.FileName == fullFileName);
            if (openDocument != null)
            {
                Program.Instance.Documents.Activate(openDocument);
                return;
            }

            // A null result means an error or version dialog has already been handled, so Do just
            // stops.
            var xDoc = LoadXDocument();
            if (xDoc == null)
            {
                return;
            }

            // The document is taken from the command after it runs, and that happens only once
            // valid XML is in hand.
            var command = FactoryLibrary.Factory<IFileMenuActionFactory>().New(fullFileName);
            command.Do();
            var document = command.Document;

            var reader = new DocumentReader(xDoc);
            reader.Read(document);

            // Calculation runs only after the reader has filled the document.
            document.Calculation.Calculate();

            Program.Instance.RecentFiles.AddFile(fullFileName);
        }

        private XDocument LoadXDocument()
        {
            XDocument doc;
            try
            {
                doc = DocumentFile.Load(fullFileName);
            }
            catch (Exception e)
            {
                // A license error is logged wrapped in a new exception that carries its
                // ErrorMessage, and the dialog adds the license-not-found text on a new line; any
                // other exception is logged as is, with no extra text.
                if (e is LicenseNotFoundException)
                {
                    ExceptionHandlingBackground.HandleException(
                        new Exception((e as LicenseNotFoundException).ErrorMessage, e), "LogOnly Policy");
                }
                else
                    ExceptionHandlingBackground.HandleException(e, "LogOnly Policy");

                var errorMessage = e is LicenseNotFoundException ? "\n" + Resources.LicenseNotFound : "";

                Program.Instance.UI.Dialogs.ShowOkDialog(Resources.MessageFailedToOpen + errorMessage,
                                                         Program.Instance.Environment.ApplicationName,
                                                         DialogIcons.Error);

                return null;
            }

            // The ref argument lets a conversion replace doc; because the condition is evaluated
            // before doc is read, the reloaded document is what gets returned.
            return IsValidVersion(ref doc) ? doc : null;
        }

        private bool IsValidVersion(ref XDocument document)
        {
            // A newer file is refused with a warning, and a file needing an update goes through
            // the versioning dialog; every other state passes.
            VersionState state = DocumentVersioning.GetVersionState(document);

            if (state == VersionState.VersionNewerThanLocal)
            {
                Program.Instance.UI.Dialogs.ShowOkDialog(
                                                         string.Format(Resources.OpenDocumentNewerVersion,
                                                            Program.Instance.Environment.ApplicationName),
                                                         Program.Instance.Environment.ApplicationName,
                                                         DialogIcons.Warning);

                return false;
            }
            if (state == VersionState.NeedtoUpdate)
            {
                IVersioningDialogViewModel version = FactoryLibrary.Factory<IViewModelFactory>().GetVersioningDialog();
                Program.Instance.UI.Dialogs.ShowVersioningDialog(version);

                if (version.Result)
                {
                    try
                    {
                        // Conversion is applied to the file path with the dialog's Backup choice,
                        // and the file is then reloaded so the caller receives the converted XML.
                        DocumentVersioning.Convert(fullFileName, document, version.Backup);
                        document = DocumentFile.Load(fullFileName);
                    }
                    catch (Exception exc)
                    {
                        // A failed conversion is reported as an internal error and the open stops.
                        ExceptionHandlingBackground.HandleInternalError(exc);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
    }
}
