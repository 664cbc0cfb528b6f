/*
 * Stateful contract that shows a print preview of the document passed to Execute.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.File
{
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;

    public interface IPrintPreviewCommand : IStatefulCommand

	{
		void Execute(IDocumentEntity document);
	}
}
