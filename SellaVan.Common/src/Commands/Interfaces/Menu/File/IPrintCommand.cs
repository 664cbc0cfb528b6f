/*
 * Stateful contract that prints the document passed to Execute.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.File
{
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;

    public interface IPrintCommand : IStatefulCommand
	{
		void Execute(IDocumentEntity document);
	}
}
