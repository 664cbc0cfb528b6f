/*
 * Stateful contract that opens the translation group editing dialog for a given document.
 */
using SellaVan.Common.Document;
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.DocumentStandard
{
    public interface IEditTranslationGroupDialogCommand : IStatefulCommand
    {
        void Execute(IDocumentEntity document);
    }
}
