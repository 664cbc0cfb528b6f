/*
 * Factory contract for the File menu with ten document and printing commands as getters. Save,
 * save-as and close take a sequence of documents; open takes nothing, one file name or an array;
 * page setup, print and preview each take one document.
 */
namespace SellaVan.Common.Commands.Factories.Menu
{
    using SellaVan.Common.Commands.Factories;
    using SellaVan.Common.Commands.Interfaces.Menu.File;
    using SellaVan.Common.Factories;

	public interface IFileMenuCommandFactory : ICommandFactory, IFactory
	{
		INewDocumentCommand NewDocument { get; }
		IOpenDocumentCommand OpenDocument { get; }
		INewFromTemplateCommand NewFromTemplate { get; }
		ICloseApplicationCommand CloseApplication { get; }
		ICloseDocumentCommand CloseDocument { get; }
		ISaveDocumentCommand SaveDocument { get; }
		ISaveAsDocumentCommand SaveAsDocument { get; }
		IPageSetupCommand PageSetup { get; }
		IPrintCommand Print { get; }
		IPrintPreviewCommand PrintPreview { get; }
	}
}
