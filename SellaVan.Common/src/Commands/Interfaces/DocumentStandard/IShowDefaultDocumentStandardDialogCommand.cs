using SellaVan.Common.Document;
using SellaVan.Common.Menu;

namespace SellaVan.Common.Commands.Interfaces.DocumentStandard
{
    public interface IShowDefaultDocumentStandardDialogCommand : IStatefulCommand
    {
        /// <summary>Show dialog to change the default standard of the document if any</summary>
        void Execute(IDocumentEntity document);
    }
}
