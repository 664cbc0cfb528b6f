/*
 * Declares the factory for File menu actions, from creating, opening and loading documents to
 * saving, closing, printing and closing the application. Methods acting on existing documents take
 * them as arguments, while New, Open, NewFromTemplate and CloseApplication take no document.
 */
using System.Collections.Generic;
using SellaVan.Common.Actions.Interfaces.Menu.File;
using SellaVan.Common.Document;
using SellaVan.Common.Factories;

namespace SellaVan.Common.Actions.Factories.Menu
{
    /// <summary>
    /// Derives from IFactory rather than IActionFactory, unlike the other menu factories here.
    /// </summary>
    public interface IFileMenuActionFactory : IFactory
    {
        INewDocumentAction New(string fileName);

        IOpenDocumentAction Open();

        INewDocumentAction NewFromTemplate();

        /// <summary>
        /// Load returns the plain IAction, whereas New and NewFromTemplate return
        /// INewDocumentAction.
        /// </summary>
        IAction Load(string fileName);

        ISaveDocumentsAction Save(IEnumerable<IDocumentEntity> documents);

        ISaveAsDocumentsAction SaveAs(IEnumerable<IDocumentEntity> documents);

        ICloseDocumentsAction Close(IEnumerable<IDocumentEntity> documents);

        IPageSetupAction PageSetup(IDocumentEntity document);

        IPrintDocumentAction Print(IDocumentEntity document);

        IPrintPreviewDocumentAction PrintPreview(IDocumentEntity document);

        ICloseApplicationAction CloseApplication();
    }
}
