/*
 * Supplies every File menu command through the IFileMenuCommandFactory interface that
 * FactoryAttribute registers it under. Each property getter builds a new command on every read, so
 * per-command state belongs to that one instance.
 */
namespace SellaVan.UserCommands.Commands.Menu.File
{
    using SellaVan.Common.Commands.Factories.Menu;
    using SellaVan.Common.Commands.Interfaces.Menu.File;
    using SellaVan.Common.Factories;

    [FactoryAttribute(typeof(IFileMenuCommandFactory))]
    public class FileMenuCommandFactory : IFileMenuCommandFactory
    {
        public INewDocumentCommand NewDocument { get { return new NewDocumentCommand(); } }
        public IOpenDocumentCommand OpenDocument { get { return new OpenDocumentCommand(); } }
        public INewFromTemplateCommand NewFromTemplate { get { return new NewFromTemplateCommand(); } }

        public ICloseApplicationCommand CloseApplication { get { return new CloseApplicationCommand(); } }
        /// <summary>
        /// Cancelled is set only by Execute on the same object, so keep the returned instance to
        /// read it afterwards; a second read of this property gives a fresh command.
        /// </summary>
        public ICloseDocumentCommand CloseDocument { get { return new CloseDocumentCommand(); } }

        /// <summary>
        /// Save and SaveAs are separate commands, though both wrap the active document in a
        /// one-element array when run from the menu.
        /// </summary>
        public ISaveDocumentCommand SaveDocument { get { return new SaveDocumentCommand(); } }
        public ISaveAsDocumentCommand SaveAsDocument { get { return new SaveAsDocumentCommand(); } }

        public IPageSetupCommand PageSetup { get { return new PageSetupCommand(); } }
        public IPrintCommand Print { get { return new PrintCommand(); } }
        public IPrintPreviewCommand PrintPreview { get { return new PrintPreviewCommand(); } }
    }
}
