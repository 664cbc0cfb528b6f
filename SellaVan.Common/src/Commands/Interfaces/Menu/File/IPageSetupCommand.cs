/*
 * Stateful contract that shows page setup for the document passed to Execute.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.File
{
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;

    public interface IPageSetupCommand : IStatefulCommand
	{
		void Execute(IDocumentEntity document);
	}
}
