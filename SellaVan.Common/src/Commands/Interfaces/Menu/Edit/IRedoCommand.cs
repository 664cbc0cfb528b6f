/*
 * Stateful contract that redoes the last undone change in a given document.
 */
namespace SellaVan.Common.Commands.Interfaces.Menu.Edit
{
    using SellaVan.Common.Document;
    using SellaVan.Common.Menu;

	public interface IRedoCommand : IStatefulCommand
	{
		void Execute(IDocumentEntity document);
	}
}
