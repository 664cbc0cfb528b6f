/*
 * Declares printing and print preview, each for one document.
 */
using SellaVan.Common.Document;

namespace SellaVan.Common.Application
{
    public interface IPrintManager
    {
        void ShowPrintPreview(IDocumentEntity document);

        void Print(IDocumentEntity document);
    }
}
