/*
 * Previewing and printing both copy the document's regions into a new canvas container, hand the
 * container and document to a CanvasLink, and build its document before use. Preview shows the
 * link's printing system in a window owned by the application's main window, while printing sends
 * it straight to the link's Print call.
 */
using System.Windows;

using SellaVan.Common.Application;
using SellaVan.Common.Document;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Document;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.Document;
using SellaVan.Model.Services.Printing.DocumentPaginator;

namespace SellaVan.Model.Services.Printing
{
    public class PrintManager : IPrintManager
    {
        public void ShowPrintPreview(IDocumentEntity document)
        {
            IRegionContainer documentRegionContainer = CopyRegions(document);
            
            var link = new CanvasLink(document, documentRegionContainer);
            // The document is built here, before the preview reads PrintingSystem.
            link.CreateDocument(false);
            var printPreview = new DocumentPrintPreview {Owner = Application.Current.MainWindow};
            printPreview.PrintPreview.PrintingSystem = link.PrintingSystem;
            printPreview.Show();
        }

        public void Print(IDocumentEntity document)
        {
            IRegionContainer documentRegionContainer = CopyRegions(document);
            
            var link = new CanvasLink(document, documentRegionContainer);
            link.CreateDocument(false);
            // Printing goes through the link that was built on the line above.
            link.Print();
        }

        /// <summary>
        /// The copied container belongs to the caller; the source document's root regions are read
        /// and are not changed here.
        /// </summary>
        public IRegionContainer CopyRegions(IDocumentEntity document)
        {
            ICanvasContainerRegion documentRegionContainer = FactoryLibrary.Factory<IRegionFactory>().CanvasContainerRegion();
            
            new CopyRegions(document, string.Empty, DocumentReadWriteType.Import).Copy(document.Root.RegionCollection, documentRegionContainer, false);
            // Arrange with an empty Rect and UpdateLayout run before UpdateReferencesSize, so the
            // reference update works on content that has already been laid out.
            documentRegionContainer.Content.Arrange(new Rect());
            documentRegionContainer.Content.UpdateLayout();
            
            SellaVan.Common.Regions.Reference.ReferenceUtils.UpdateReferencesSize(documentRegionContainer);
            
            return documentRegionContainer;
        }
    }
}
