/*
 * Builds new documents from template files and creates a default template in the application data
 * folder when none exists yet. Both public entry points go through GetTemplate, which starts from
 * a freshly initialized empty document, checks the stored file's version, converts the file first
 * when needed, and reads its contents into that document. The result is then marked as a new
 * document whose default standard comes from the settings. An undefined version or a failed
 * conversion hands back the empty initialized document instead of throwing.
 */
using System;
using System.IO;
using SellaVan.Common.Document;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Common.Utils.Document.Versioning;
using SellaVan.Common.Utils.ExceptionHandling;
using SellaVan.Model.Document;

namespace SellaVan.Model.Services
{
    internal class DocumentTemplateManager
    {
        private readonly IDocumentInfoManager infoManager;
        /// <summary>
        /// Built by the field initializer, so Program.Instance.Environment must be ready before the
        /// manager is constructed; the path is the data folder, a separator, "Default" and the
        /// template extension.
        /// </summary>
        private readonly string defaultTemplatePath = Program.Instance.Environment.ApplicationDataFolder + Path.DirectorySeparatorChar + "Default" + Program.Instance.Environment.TemplateFileExtension;

        public DocumentTemplateManager(IDocumentInfoManager infoManager)
        {
            this.infoManager = infoManager;
        }

        public DocumentEntity NewDocumentFromDefaultTemplate()
        {
            var doc = GetDefaultTemplate();
            // The default template is saved with Type Template, so the loaded copy is switched to
            // New here.
            doc.Type = DocumentType.New;
            doc.DefaultStandard = Program.Instance.Settings.DocumentStandard;
            return doc;
        }

        public DocumentEntity NewDocumentFromTemplate(string templateFileName)
        {
            var doc = GetTemplate(templateFileName);
            doc.Type = DocumentType.New;
            doc.DefaultStandard = Program.Instance.Settings.DocumentStandard;

            return doc;
        }

        private DocumentEntity GetTemplate(string templateFileName)
        {
            var xdoc = DocumentFile.Load(templateFileName);
            // The empty document is initialized before the version check so that every early
            // return still gives the caller a usable document.
            var emptyDoc = new DocumentEntity();
            var documentInfo = infoManager.NewDocument(emptyDoc);
            emptyDoc.Initialize(documentInfo, null);

            switch (DocumentVersioning.GetVersionState(xdoc))
            {
                // States not listed in this switch skip it and are read as they are.
                case VersionState.Undefined:
                    return emptyDoc;
                case VersionState.NeedsConvert:
                    try
                    {
                        // The conversion is given the file name, and the file is then loaded again
                        // so that the reader below works on the converted content rather than the
                        // stale XML.
                        DocumentVersioning.Convert(templateFileName, xdoc, false);
                        xdoc = DocumentFile.Load(templateFileName);
                    }
                    catch (Exception ex)
                    {
                        // The error is reported through the background handler, and the caller
                        // still gets the empty document.
                        ExceptionHandlingBackground.HandleInternalError(ex);
                        return emptyDoc;
                    }
                    break;
            }

            var reader = new DocumentReader(xdoc);
            reader.Read(emptyDoc);

            return emptyDoc;
        }

        private DocumentEntity GetDefaultTemplate()
        {
            // The template is created only when the file is missing; an existing file is never
            // overwritten here.
            if (!System.IO.File.Exists(defaultTemplatePath))
            {
                CreateDefaultTemplate();
            }
            return GetTemplate(defaultTemplatePath);
        }

        private void CreateDefaultTemplate()
        {
            // Creating the data folder first lets the save succeed on a first run; nothing happens
            // if the folder already exists.
            Directory.CreateDirectory(Program.Instance.Environment.ApplicationDataFolder);
            var emptyDoc = new DocumentEntity();
            var documentInfo = infoManager.NewDocument(emptyDoc);
            emptyDoc.Initialize(documentInfo, null);
            emptyDoc.Type = DocumentType.Template;
            // This is the same path that GetDefaultTemplate checks and then loads.
            emptyDoc.Info.FileName = defaultTemplatePath;
            DocumentFile.Save(emptyDoc);
        }
    }
}
